-- Columns of the other modules' tables that the given SQL uses and no mapped member holds.
-- Run after the schema is made from the mapping (NhibernateConfig).
alter table mcodedefine add column if not exists categorycode text;
alter table mcodedefine add column if not exists categoryname text;
alter table mcodedefine add column if not exists entityid integer;
alter table mgcm add column if not exists gcmtypeid integer;
-- The applicant and selection SQL: addresses, reasons, selection processes (work types, their steps), tasks, actions, add-on fields.
alter table maddress add column if not exists stateid integer;
alter table maddress add column if not exists locationid integer;
create table if not exists mstate (stateid integer primary key, statecode text, statename text);
alter table mreason add column if not exists reasoncode text;
alter table mreason add column if not exists reasonname text;
alter table mworktype add column if not exists worktypecode text;
alter table mworktype add column if not exists worktypename text;
alter table mactivity add column if not exists activityname text;
create table if not exists mworktypedetail (worktypedetailid serial primary key, worktypeid integer, slno smallint, description text,
    stageid integer, stepid integer, activityid integer, employeeid integer);
create table if not exists ttask (taskid serial primary key, tasknumber text, taskname text, worktypedetailid integer, objecttypeid integer,
    objectid integer, assignedtoemployeeid integer, dueon timestamp, plannedhours numeric, taskstatus smallint);
create table if not exists taction (actionid serial primary key, personid integer, transactiondate timestamp, remarks text);
create table if not exists tactiondetail (actiondetailid serial primary key, actionid integer, worktypedetailid integer, objecttypeid integer,
    objectid integer, actiontype smallint, selectionstatus smallint, successstatus integer, quantity numeric, duration numeric, remarks text);
create table if not exists maddonfields (addonfieldsid serial primary key, entityid integer, fieldname text);
-- The periodic entries' order lines (TMMDETAIL/TMMHEAD, party branch, item category) and accounting periods.
alter table tmmdetail add column if not exists itemid integer;
alter table tmmhead add column if not exists documentnumber text;
alter table tmmhead add column if not exists documentdate timestamp;
alter table mpartybranch add column if not exists partybranchcode text;
alter table mpartybranch add column if not exists partybranchname text;
alter table mitem add column if not exists categoryid integer;
alter table mperiod add column if not exists periodcode text;
alter table mperiod add column if not exists periodname text;
alter table mperiod add column if not exists fromdate timestamp;
alter table mperiod add column if not exists todate timestamp;
alter table mshift add column if not exists fulldayminutes smallint;
-- "from mshift, MGCM ... order by departmentid" (work load grid): MGCM's, as MSHIFT's would make "from mdepartment, mshift" ambiguous.
alter table mgcm add column if not exists departmentid integer;
-- Visitor passes: the visitor's photo, vehicles, gate locations.
alter table mcontact add column if not exists thumbnail text;
alter table mvehicle add column if not exists vehiclenumber text;
alter table mpartybranchlocation add column if not exists partybranchlocationcode text, add column if not exists partybranchlocationname text;
alter table minstrument add column if not exists instrumentname text;
-- Receipts linked to a gate entry (GateEntryDAL.UpdateDocument).
alter table tmmhead add column if not exists gateentryid integer;
alter table tmmhead add column if not exists materialreceiptstatus smallint;
-- Contracts (TMMHEAD/TMMDETAIL lines with their party, branch, item, SKU, allocation) and postings against them.
alter table tmmhead add column if not exists ouid integer;
alter table tmmhead add column if not exists documentstatus smallint;
alter table tmmdetail add column if not exists slno smallint, add column if not exists skuid integer,
    add column if not exists allocationid integer, add column if not exists transactionactualquantity numeric,
    add column if not exists rate numeric, add column if not exists ratefc numeric, add column if not exists transactioncurrencyid integer,
    add column if not exists itemnetvalue numeric, add column if not exists remarks text, add column if not exists applicablefrom timestamp,
    add column if not exists applicableto timestamp, add column if not exists processedtill timestamp, add column if not exists nextdate timestamp,
    add column if not exists billingtype smallint, add column if not exists frequency smallint, add column if not exists pricetype smallint,
    add column if not exists pricefixtype smallint, add column if not exists preposttype smallint, add column if not exists partialperiod smallint,
    add column if not exists billvaluedetail text;
alter table mparty add column if not exists partyshortname text;
alter table mpartybranch add column if not exists partybranchshortname text;
alter table mitem add column if not exists itemcode text, add column if not exists itemname text, add column if not exists itemdescription text;
alter table msku add column if not exists skucode text, add column if not exists skuname text;
alter table mallocation add column if not exists allocationname text, add column if not exists allocationshortname text;
create table if not exists tpostingposition (postingpositionid serial primary key, mmdetailid integer, employeeid integer,
    planfromdate timestamp, plantodate timestamp, fromdate timestamp, todate timestamp, postingstatus smallint, postingtypeid integer);
-- Appraisal, objective and OU level setting SQL: LOVs and their scores, companies, user groups, sub-periods, formulas, accounts, business transactions.
alter table mlov add column if not exists lovcode text;
alter table mlov add column if not exists lovname text;
alter table mlov add column if not exists score double precision;
alter table mlov add column if not exists lovtypeid integer;
alter table mlovtype add column if not exists lovtypecode text;
alter table mlovtype add column if not exists lovtypename text;
alter table mlovtype add column if not exists scorerequired smallint;
alter table morganizationunit add column if not exists status smallint;
create table if not exists mcompany (companyid serial primary key, companycode text, companyname text);
create table if not exists musergroup (usergroupid serial primary key, usergroupcode text, usergroupname text);
alter table mcontact add column if not exists name text;
create table if not exists mgbperioddetail (gbperioddetailid serial primary key, subperiodname text, subperiodfromdate timestamp, subperiodtodate timestamp);
alter table ttask add column if not exists taskdescription text;
alter table mformula add column if not exists formulacode text;
alter table mformula add column if not exists formulaname text;
alter table mbiztransaction add column if not exists biztransactioncode text;
alter table mbiztransaction add column if not exists biztransactionname text;
-- The crew wage addendum: unit display names and logos, address GSTIN, currency symbol.
alter table morganizationunit add column if not exists displayname text, add column if not exists oulogo1 text, add column if not exists oulogo2 text;
alter table maddress add column if not exists gstin text;
alter table mcurrency add column if not exists currencysymbol text;
-- Relieving, policy and payslip issue SQL: department heads, bank IFSC, formula printing names, vouchers, activities' policy flags, city classes.
alter table mdepartment add column if not exists departmentheadid integer;
alter table mbankbranch add column if not exists ifsc text;
alter table mformula add column if not exists printingname text;
alter table tvoucher add column if not exists vouchernumber text, add column if not exists voucherdate timestamp,
    add column if not exists voucherreferencenumber text, add column if not exists voucherreferencedate timestamp;
alter table mactivity add column if not exists activitycode text, add column if not exists iscityclass smallint,
    add column if not exists isgrade smallint, add column if not exists isdistance smallint, add column if not exists istravel smallint,
    add column if not exists ismode smallint, add column if not exists isvehicletype smallint;
alter table mcity add column if not exists cityclassid integer;
-- The statutory returns: units' short names, order, calendar and address; users' rights to units; calendars' holidays.
alter table morganizationunit add column if not exists organizationunitshortname text, add column if not exists sortorder integer,
    add column if not exists calendarid integer, add column if not exists defaultaddressid integer;
create table if not exists museraccessrights (useraccessrightsid serial primary key, userid integer, ouid integer);
alter table mcalendar add column if not exists calendarcode text, add column if not exists calendarname text;
create table if not exists mcalendardetail (calendardetailid serial primary key, calendarid integer, detaildate timestamp,
    particulars text, detailtype smallint);
-- Workflow rules: the condition an entity's document meets, its approval levels (slno) with their approvers'
-- codes, and each level's display label in the workflow deployment.
create table if not exists mworkflowrule (workflowruleid serial primary key, entityid integer, evalcondition text, workflowdeploymenterpid integer);
create table if not exists mworkflowruledetail (workflowruledetailid serial primary key, workflowruleid integer, slno smallint, approverexpression text);
create table if not exists mworkflowdeploymentdetail (workflowdeploymentdetailid serial primary key, workflowdeploymentid integer, slno smallint,
    displaylabelid integer);
-- Crew postings: a posting's work type and client, a contract line's service rule, a project's description, work types' order.
alter table tpostingposition add column if not exists worktypeid integer, add column if not exists partyid integer,
    add column if not exists partybranchid integer;
alter table tmmdetail add column if not exists serviceruleid integer;
alter table mallocation add column if not exists description text;
alter table mgcm add column if not exists sortorder integer;
-- The framework's document number counters (GenericNhibernateFrameDAL.GetNumber).
create table if not exists autonumber (code text primary key, lastnumber bigint);
-- The database-level settings (DBLevelSettingDAL.GetYarnCalculationType): the bill days formula, -1 for none.
create table if not exists mdblevelsetting (dblevelsettingid integer primary key, billdaysformulaid integer);
-- Budget periods and their sub-periods in order (EmployeeDAL.GetHeadCountReport).
create table if not exists mgbperiod (gbperiodid integer primary key, gbperiodcode text, gbperiodname text);
alter table mgbperioddetail add column if not exists gbperiodid integer, add column if not exists slno smallint;
-- The GCM types (MGCM.GCMTYPEID), which the pay slip's advance lines join.
create table if not exists mgcmtype (gcmtypeid integer primary key, gcmtypecode text, gcmtypename text);
-- Price lists (canteen report), cost centres, their types and patterns (EmployeeDAL cost centre report), geo-fencing setting.
create table if not exists mpricelist (pricelistid integer primary key, itemid integer, skuid integer, ouid integer);
create table if not exists mpricelistdetail (pricelistdetailid integer primary key, pricelistid integer, rate numeric, discountamount numeric, discountpercent numeric);
alter table mcostcenter add column if not exists costcentershortname text, add column if not exists costcentertypeid integer;
create table if not exists mcostcentertype (costcentertypeid integer primary key, costcentertypecode text, costcentertypename text);
alter table mcostcenterpattern add column if not exists remarks text;
create table if not exists mcostcenterpatterndetail (costcenterpatterndetailid integer primary key, costcenterpatternid integer,
    costcenterid integer, allocationpercentage numeric);
alter table mdblevelsetting add column if not exists geofencing smallint;
-- Orders and invoices against service rules: their references, transaction type and values.
alter table tmmhead add column if not exists referencenumber text, add column if not exists partyreferencenumber text,
    add column if not exists biztransactiontypeid integer, add column if not exists documentrealisationvalue numeric,
    add column if not exists billvalue numeric, add column if not exists documentcostvalue numeric;
alter table tpostingposition add column if not exists postingnumber text, add column if not exists postingdate timestamp;
-- The periodic entries of posted crew: a posting's unit.
alter table tpostingposition add column if not exists ouid integer;
-- Crew cost (EmployeeDAL.GetCrewCostReportDetail): order/expense lines that reference a crew member's order line, and claims.
alter table tmmdetail add column if not exists referenceemployeeid integer, add column if not exists referencedocumentdetailid integer,
    add column if not exists productdescription text, add column if not exists itemnetvaluegc numeric, add column if not exists itemnetvaluefc numeric,
    add column if not exists recoverytype smallint, add column if not exists recoverypercentage numeric, add column if not exists recoveryvalue numeric;
create table if not exists tclaim (claimid integer primary key, claimnumber text, claimdate timestamp, employeeid integer, ouid integer, mmdetailid integer);
create table if not exists tclaimdetail (claimdetailid integer primary key, claimid integer, claimheadid integer, claimamount numeric,
    recoverytype smallint, recoverypercentage numeric);
-- Item categories and sub-categories (EmployeeDAL.GETLocationWiseEmployeeListReport).
alter table mitem add column if not exists subcategoryid integer;
alter table mitemcategory add column if not exists itemcategorycode text, add column if not exists itemcategoryname text;
alter table mitemsubcategory add column if not exists itemsubcategorycode text, add column if not exists itemsubcategoryname text;
-- A contact's owner type (EmployeeDAL.GetEmployeesDetailFormReport: an employee's contact).
alter table mcontact add column if not exists objecttypeid integer, add column if not exists status smallint;
alter table muser add column if not exists defaultcmsid text, add column if not exists esignaturecmsid text;
-- A grouping period's type (2: the bonus / gratuity year of monthly sub-periods) and a unit's add-on bonus percent.
alter table mgbperiod add column if not exists periodtype smallint;
create table if not exists morganizationunitaddon (organizationunitid integer primary key, bonusper numeric);
-- Out-of-office marks of a user, and the allocation of calls (by unit, call type and nature) to user groups
-- (allotment type 4) or employees (allotment type 0), with the groups' users.
alter table muser add column if not exists isoutofoffice smallint, add column if not exists outofofficefromdate timestamp,
    add column if not exists outofofficetodate timestamp;
create table if not exists mcallallocation (callallocationid integer primary key, ouid integer, calltypeid integer, callnatureid integer,
    usergroupid integer, employeeid integer, allotmenttype smallint);
create table if not exists musergroupdetail (usergroupdetailid integer primary key, usergroupid integer, userid integer);
alter table mparty add column if not exists defaultaddressid integer;
-- The bank file of salary payments: the paying account's short name, its bank branch's SWIFT code and account number (BBAN).
alter table maccount add column if not exists accountshortname text;
alter table mbankbranch add column if not exists remarks text, add column if not exists swift text, add column if not exists bban text;
-- The accounts module's exchange rates (VEXCHANGEDETAIL): a base currency's rate into a currency over a period.
create table if not exists vexchangedetail (exchangedetailid integer primary key, basecurrencyid integer, currencyid integer,
    fromdate timestamp, todate timestamp, conversionrate numeric);
alter table mlocation add column if not exists remarks text;
-- An order's reference date (pending time sheets).
alter table tmmhead add column if not exists referencedate timestamp;
-- A punching device's name (daily attendance report).
alter table mdevice add column if not exists devicename text;
