-- Tables, columns and functions that the given SQL of the adjustment, addition/deduction, skill set and
-- contract (man power) calls uses beyond the mapping.
alter table tadjustment add column if not exists createdbyid integer;
alter table tadjustment add column if not exists modifiedbyid integer;
create table if not exists mskillset (skillsetid serial primary key, skillsetcode text, skillsetname text);

-- comma2row('1, 2,,3'): the ids of a comma-separated list, one row each (column data).
create or replace function comma2row(list text) returns table (data integer) language sql immutable as $f$
select trim(item)::integer from unnest(string_to_array(list, ',')) item where trim(item) <> '' $f$;

-- fncontractdetail(ouid, from, to): the contract lines of the unit (-1: every unit) in force for some part of the
-- period, with the part they cover (periodfrom .. periodto). The codes' labels are not known here: each text
-- column gives its code.
create or replace function fncontractdetail(p_ouid integer, p_fromdate timestamp, p_todate timestamp)
returns table (documentid integer, documentdetailid integer, documentdate timestamp, documentstatus smallint, textdocumentstatus text,
    ouid integer, partyid integer, partybranchid integer, slno smallint, itemid integer, skuid integer, allocationid integer,
    transactionactualquantity numeric, rate numeric, ratefc numeric, transactioncurrencyid integer, itemnetvalue numeric, remarks text,
    applicablefrom timestamp, applicableto timestamp, processedtill timestamp, nextdate timestamp, periodfrom timestamp, periodto timestamp,
    billingtype smallint, textbillingtype text, frequency smallint, textfrequency text, pricetype smallint, textpricetype text,
    pricefixtype smallint, textpricefixtype text, preposttype smallint, textpreposttype text, partialperiod smallint, textpartialperiod text,
    billvaluedetail text)
language sql stable as $f$
select h.documentid, d.documentdetailid, h.documentdate, h.documentstatus, h.documentstatus::text,
    h.ouid, h.partyid, h.partybranchid, d.slno, d.itemid, d.skuid, d.allocationid,
    d.transactionactualquantity, d.rate, d.ratefc, d.transactioncurrencyid, d.itemnetvalue, d.remarks,
    d.applicablefrom, d.applicableto, d.processedtill, d.nextdate,
    greatest(d.applicablefrom, p_fromdate), least(d.applicableto, p_todate),
    d.billingtype, d.billingtype::text, d.frequency, d.frequency::text, d.pricetype, d.pricetype::text,
    d.pricefixtype, d.pricefixtype::text, d.preposttype, d.preposttype::text, d.partialperiod, d.partialperiod::text,
    d.billvaluedetail
from tmmhead h join tmmdetail d on d.documentid = h.documentid
where (p_ouid = -1 or h.ouid = p_ouid)
  and d.applicablefrom <= p_todate and d.applicableto >= p_fromdate $f$;
alter table mleave add column if not exists status smallint;
