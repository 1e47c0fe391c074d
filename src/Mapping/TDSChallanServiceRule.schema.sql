-- TDS challans and their e-TDS return: the pay add-on's tax figures, the unit's company, branch, state and
-- city details, and the return's batch, challan, employee, salary detail and section tables.
alter table tpayprocessaddon add column if not exists f_itamount numeric(18,2), add column if not exists f_scamount numeric(18,2),
    add column if not exists f_cessamount numeric(18,2), add column if not exists f_tdsamount numeric(18,2),
    add column if not exists f_tdsinterestamount numeric(18,2), add column if not exists f_tdsotheramount numeric(18,2),
    add column if not exists f_tdstotalamount numeric(18,2);
alter table morganizationunit add column if not exists companyid integer;
alter table mcompany add column if not exists companyshortname text;
alter table mstate add column if not exists gststatecode text;
alter table mcity add column if not exists stdcode text;
alter table ttdsreturn add column if not exists version integer, add column if not exists createdbyid integer,
    add column if not exists modifiedbyid integer, add column if not exists modifiedon timestamp;
create table if not exists ttdsreturnbatch (tdsreturnbatchid integer primary key, tdsreturnid integer, slno integer, runslno integer,
    batchnumber integer, numberofchallan integer, formnumber text, ispreviousperiodfiled integer, previoustokennumber text, tan text,
    pan text, assesmentyear numeric(8), financialyear numeric(8), period text, name text, branch text, address1 text, address2 text,
    address3 text, address4 text, address5 text, state text, statename text, pincode text, email text, stdcode text, phone text,
    isaddresschanged integer, alternatestdcode text, alternatephone text, alternateemail text, deductortype text, personname text,
    designation text, paddress1 text, paddress2 text, paddress3 text, paddress4 text, paddress5 text, pstate text, ppincode text,
    pemail text, pstdcode text, pphone text, pmobile text, ppan text, ispaddresschanged integer, palternatestdcode text,
    palternatephone text, palternateemail text, totaldepositamount numeric(18,2), countofrecords text, totalgrossincome text,
    paocode text, paoregistrationnumber text, ddocode text, ddoregistrationnumber text, ministryname text, ministrynameother text,
    ain text, gstin text);
create table if not exists ttdsreturnchallan (tdsreturnchallanid integer primary key, tdsreturnid integer, tdsreturnbatchid integer,
    slno integer, runslno integer, countofdeductee integer, isnillchallan integer, challanserialnumber text, lastchallannumber numeric,
    ddoserialnumber numeric, bankbranchcode text, dateofbankchallan timestamp, itamount numeric(18,2), scamount numeric(18,2),
    cessamount numeric(18,2), interestamount numeric(18,2), otheramount numeric(18,2), totalamount numeric(18,2),
    annexuredeposit numeric(18,2), annexureit numeric(18,2), annexuresc numeric(18,2), annexurecess numeric(18,2),
    annexuretotal numeric(18,2), annexureinterest numeric(18,2), annexureothers numeric(18,2), isbookorcash integer,
    feeamount numeric(18,2), minorchallanhead numeric);
create table if not exists ttdsreturnemployee (tdsreturnemployeeid integer primary key, tdsreturnid integer, tdsreturnchallanid integer,
    slno integer, runslno integer, deducteecode text, ecode text, ename text, epan text, epanref text, it numeric(18,2),
    sc numeric(18,2), cess numeric(18,2), total numeric(18,2), totaldeposited numeric(18,2), amountpaid numeric(18,2),
    datepaycredit timestamp, datededuct timestamp, datedeposit timestamp, ratetaxdeducted numeric(18,2), remarks1 text,
    remarks2 text, remarks3 text, section text, certificatenumber text);
create table if not exists ttdssalarydetail (tdssalarydetailid integer primary key, tdsreturnid integer, tdsreturnchallanid integer,
    tdsreturnemployeeid integer, slno integer, mode text, epan text, epanrefnumber text, ename text, ecategory text,
    employmentfrom timestamp, employmentto timestamp, totalsalary numeric(18,2), countofsalarydetail integer,
    totaldeduction numeric(18,2), salaryincome numeric(18,2), otherincome numeric(18,2), grosstotalincome numeric(18,2),
    countof6adetail integer, grosstotaldeduction6a numeric(18,2), totaltaxableincome numeric(18,2), totalit numeric(18,2),
    totalsc numeric(18,2), totalcess numeric(18,2), itrelief numeric(18,2), netitpayable numeric(18,2), totaltds numeric(18,2),
    shortorexcess numeric(18,2), totaldeduction80 numeric(18,2), currenttaxable numeric(18,2), previoustaxable numeric(18,2),
    currenttotaltds numeric(18,2), previoustotaltds numeric(18,2), ishigherrate integer, isrentabove integer,
    countoflandloardpan integer, ll1pan text, ll1name text, ll2pan text, ll2name text, ll3pan text, ll3name text, ll4pan text,
    ll4name text, isinterestpaid integer, countoflenderpan integer, lender1pan text, lender1name text, lender2pan text,
    lender2name text, lender3pan text, lender3name text, lender4pan text, lender4name text, issuperannuationbytrustees integer,
    fundname text, contributionfromdate timestamp, contributiontodate timestamp, contributionamountrepaid numeric(18,2),
    avgrateoftaxdeduction numeric(18,2), superannuationtds numeric(18,2), grosstotalofsuperannuationfund numeric(18,2),
    grosssalary numeric(18,2), perquisites numeric(18,2), profitinlieu numeric(18,2), travel numeric(18,2), gratuity numeric(18,2),
    commutedpension numeric(18,2), leavesalary numeric(18,2), hra numeric(18,2), otherexemption numeric(18,2),
    totalexcemption numeric(18,2), incomefromothersource numeric(18,2), rebate numeric(18,2));
create table if not exists ttdssection16 (tdssection16id integer primary key, tdssalarydetailid integer, slno integer,
    runningslno integer, sectionid text, totaldeduction numeric(18,2));
create table if not exists ttdssection6a (tdssection6aid integer primary key, tdssalarydetailid integer, slno integer,
    runningslno integer, section6aid text, totalamount numeric(18,2));
-- Service rules: the rule's status (rate report lists rules of status 0 and 1).
alter table mservicerule add column if not exists status smallint;
-- The timesheet against pay report matches a pay row to its attendance span.
alter table tpayprocess add column if not exists attendancefromdate timestamp, add column if not exists attendancetodate timestamp;
