/*
 * Builds an attendance register for a period and a set of ouid values taken from the criteria, and
 * returns it either as AttendanceRegisterReportNewDTO rows or as a row count only.
 * GetAttendanceRegisterReportNew reads the criteria and substitutes the dates and ids into two SQL
 * texts. It runs the first text as a batch that fills a temporary table with one row per employee,
 * then runs a select over that table joined to employee, designation and department data. The
 * batch must run before the select because the select reads the #tempcolumn table the batch
 * creates, and one GenericNhibernateLazyLoadingFrameDAL carries the batch, the select or count,
 * and the Commit. ToSafeOuIdList reduces the ouid criterion to comma-joined whole numbers before
 * it is placed into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;                          //User defined classes
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.PayrollDAL.DTO.DailyAttendance;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Returns one page of the register for the period and ouid values in CriteriaDTO. When
        /// Count is true it instead returns a one-element list whose NumberOfRecords holds the row
        /// count. FirstNumber and MaxResult go only to the paged select, and the count path ignores
        /// them. CriteriaDTO must not be null, and every attribute it carries needs a non-null
        /// FieldName, since each one is lowercased before it is compared. A failure at any step
        /// leaves through the catch block without reaching Commit.
        /// </summary>
        public List<AttendanceRegisterReportNewDTO> GetAttendanceRegisterReportNew(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Declared before the try and set to null so the finally block can clear it on every
            // exit. It is created only after the criteria are read, so a null CriteriaDTO throws
            // before any session object exists.
            IGenericLazyLoadingFrameDAL genericLazyLoadingFrameDAL = null;
            // Supplies FromEpoch for the two period dates and ChangedByNamedParam for filling the
            // placeholders in both SQL texts.
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // The three values stay empty strings when the criteria carry no matching field,
                // and they are then substituted into the SQL as they are.
                String periodFromDate = "";
                String periodToDate = "";
                String ouId = "";
                // Only a non-null CriteriaDTO is searched. Its SectionCriteriaList and each
                // AttributesCriteriaList are indexed directly, so they have to be non-null as
                // well.
                if (CriteriaDTO != null)
                {
                    // Walks every attribute of every section. When a field name appears more than
                    // once, the later attribute overwrites the value set by the earlier one, so
                    // the last occurrence wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            // Names are matched after ToLower, so OUID, OuId and ouid all select
                            // this branch. The three ifs are independent checks, and an attribute
                            // that matches none of them is ignored.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                // Convert.ToString turns the raw FieldValue into text.
                                // ToSafeOuIdList then keeps only the comma-separated parts that
                                // parse as whole numbers, so "12, 7,abc" becomes "12,7".
                                ouId = ToSafeOuIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue));
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                // The epoch value is converted by FromEpoch and formatted as day,
                                // abbreviated month name and four-digit year. MMM takes the month
                                // name from the invariant culture. The resulting string is
                                // placed into the SQL as a quoted date literal.
                                periodFromDate = commonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                // Same conversion and format as the from date. Convert.ToInt64
                                // throws on a FieldValue that is not a whole number, and that
                                // exception leaves through the catch block.
                                periodToDate = commonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                else
                {
                    // A null CriteriaDTO stops the method here with a NotFoundException built from
                    // ExceptionMessages.UNID0159. A criteria object with no sections does not
                    // reach this branch, and the method continues with empty dates and ids.
                    throw new NotFoundException(ExceptionMessages.UNID0159);
                }
                // sqlCmd holds the temp-table batch first and is later reassigned to the select.
                // The two texts are substituted separately because each carries its own
                // placeholders.
                String sqlCmd = "";
                // One instance runs the batch, the final select or count, and the Commit. The
                // select method used below is named for running in the same session. That matters
                // because #tempcolumn is a local temporary table, which SQL Server shows only to
                // the connection that created it.
                genericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                #region Pivot Function
                // The batch copies the substituted dates into @fromdate, @todate and @workdate. It
                // creates #TempColumn with 31 day-numbered columns for each per-day value plus the
                // period totals, and inserts one row per employee from a GROUP BY over that
                // employee's attendance rows in the period. DayOfDate n takes the first three
                // letters of DATENAME for the row dated day n, so its text follows the session
                // language. The TotalPre sums skip rows whose PREVIOUSINTIME and PREVIOUSOUTTIME
                // are both 0. PreTypePP adds nothing for rows whose PREVIOUSDAYTYPE is 2 or 9. A
                // closing loop fills the day columns.
                sqlCmd = @" declare @ouid as varchar
 declare @fromdate as Date
 declare @todate as Date
 declare @workdate as Date
 set @fromdate =':periodfromdate'
 set @todate   =':periodtodate'
 set @workdate =':periodfromdate'
 set @ouid = ':ouid'
 create table #TempColumn  (
 Employeeid    int,
 L1	          varchar(50),
 L2	          varchar(50),
 L3	          varchar(50),
 L4	          varchar(50),
 L5	          varchar(50),
 L6	          varchar(50),
 L7	          varchar(50),
 L8	          varchar(50),
 L9	          varchar(50),
 L10	      varchar(50),
 L11	      varchar(50),
 L12	      varchar(50),
 L13	      varchar(50),
 L14	      varchar(50),
 L15	      varchar(50),
 L16	      varchar(50),
 L17	      varchar(50),
 L18	      varchar(50),
 L19	      varchar(50),
 L20	      varchar(50),
 L21	      varchar(50),
 L22	      varchar(50),
 L23	      varchar(50),
 L24	      varchar(50),
 L25	      varchar(50),
 L26	      varchar(50),
 L27	      varchar(50),
 L28	      varchar(50),
 L29	      varchar(50),
 L30	      varchar(50),
 L31	      varchar(50),
 s1	           varchar(50),
 s2            varchar(50),
 s3            varchar(50),
 s4            varchar(50),
 s5            varchar(50),
 s6            varchar(50),
 s7            varchar(50),
 s8            varchar(50),
 s9            varchar(50),
 s10           varchar(50),
 s11           varchar(50),
 s12           varchar(50),
 s13           varchar(50),
 s14           varchar(50),
 s15           varchar(50),
 s16           varchar(50),
 s17           varchar(50),
 s18           varchar(50),
 s19           varchar(50),
 s20           varchar(50),
 s21           varchar(50),
 s22           varchar(50),
 s23           varchar(50), 
 s24           varchar(50),
 s25           varchar(50),
 s26           varchar(50),
 s27           varchar(50),
 s28           varchar(50),
 s29           varchar(50),
 s30           varchar(50),
 s31           varchar(50),
 in1	       smallint,
 in2	       smallint,
 in3	       smallint,
 in4	       smallint,
 in5	       smallint,
 in6	       smallint,
 in7	       smallint,
 in8	       smallint,
 in9	       smallint,
 in10	       smallint,
 in11	       smallint,
 in12	       smallint,
 in13	       smallint,
 in14	       smallint,
 in15	       smallint,
 in16	       smallint,
 in17	       smallint,
 in18	       smallint,
 in19	       smallint,
 in20	       smallint,
 in21	       smallint,
 in22	       smallint,
 in23	       smallint,
 in24	       smallint,
 in25	       smallint,
 in26	       smallint,
 in27	       smallint,
 in28	       smallint,
 in29	       smallint,
 in30	       smallint,
 in31          smallint, 
 out1	       smallint,
 out2          smallint,
 out3          smallint,
 out4          smallint,
 out5          smallint,
 out6          smallint,
 out7          smallint,
 out8          smallint,
 out9          smallint,
 out10         smallint,
 out11	       smallint,
 out12         smallint,
 out13         smallint,
 out14         smallint,
 out15         smallint,
 out16         smallint,
 out17         smallint,
 out18         smallint,
 out19         smallint,
 out20         smallint,
 out21	       smallint,
 out22         smallint,
 out23         smallint,
 out24         smallint,
 out25         smallint,
 out26         smallint,
 out27         smallint,
 out28         smallint,
 out29         smallint,
 out30         smallint,
 out31         smallint,
 LI1	      smallint, 
 Li2	      smallint, 
 LI3	      smallint, 
 Li4	      smallint, 
 LI5	      smallint, 
 Li6	      smallint, 
 LI7	      smallint, 
 Li8	      smallint, 
 LI9	      smallint, 
 Li10	      smallint, 
 LI11	      smallint, 
 Li12	      smallint,
 LI13	      smallint, 
 Li14	      smallint,
 LI15	      smallint, 
 Li16	      smallint,
 LI17	      smallint,
 Li18	      smallint,
 LI19	      smallint,
 Li20	      smallint,
 LI21	      smallint,
 Li22	      smallint,
 LI23	      smallint,
 Li24	      smallint,
 LI25	      smallint,
 Li26	      smallint,
 LI27	      smallint,
 Li28	      smallint,
 LI29	      smallint,
 Li30	      smallint,
 li31         smallint,
 Eo1	       smallint,
 eo2           smallint,
 Eo3	       smallint,
 eo4           smallint,
 Eo5	       smallint,
 eo6           smallint,
 Eo7	       smallint,
 eo8           smallint,
 Eo9	       smallint,
 eo10          smallint,
 Eo11	       smallint,
 eo12          smallint,
 Eo13	       smallint,
 eo14          smallint,
 Eo15	       smallint,
 eo16          smallint,
 Eo17	       smallint,
 eo18          smallint,
 Eo19	       smallint,
 eo20          smallint,
 Eo21	       smallint,
 eo22          smallint,
 Eo23	       smallint,
 eo24          smallint,
 Eo25	       smallint,
 eo26          smallint,
 Eo27	       smallint,
 eo28          smallint,
 Eo29	       smallint,
 eo30          smallint,
 eo31          smallint,
 ot1	       smallint,
 ot2	       smallint,
 ot3	       smallint,
 ot4	       smallint,
 ot5	       smallint,
 ot6	       smallint,
 ot7	       smallint,
 ot8	       smallint,
 ot9	       smallint,
 ot10	       smallint,
 ot11	       smallint,
 ot12	       smallint,
 ot13	       smallint,
 ot14	       smallint,
 ot15	       smallint,
 ot16	       smallint,
 ot17	       smallint,
 ot18	       smallint,
 ot19	       smallint,
 ot20	       smallint,
 ot21	       smallint,
 ot22	       smallint,
 ot23	       smallint,
 ot24	       smallint,
 ot25	       smallint,
 ot26	       smallint,
 ot27	       smallint,
 ot28	       smallint,
 ot29	       smallint,
 ot30	       smallint,
 ot31          smallint,
 pi1           smallint,
 pi2           smallint,
 pi3           smallint,
 pi4           smallint,
 pi5           smallint,
 pi6           smallint,
 pi7           smallint,
 pi8           smallint,
 pi9           smallint,
 pi10          smallint,
 pi11          smallint,
 pi12          smallint,
 pi13          smallint,
 pi14          smallint,
 pi15          smallint,
 pi16          smallint,
 pi17          smallint,
 pi18          smallint,
 pi19          smallint,
 pi20          smallint,
 pi21          smallint,
 pi22          smallint,
 pi23          smallint,
 pi24          smallint,
 pi25          smallint,
 pi26          smallint,
 pi27          smallint,
 pi28          smallint,
 pi29          smallint,
 pi30          smallint,
 pi31          smallint,
 prein1	      smallint,
 prein2       smallint,
 prein3	      smallint,
 prein4       smallint,
 prein5	      smallint,
 prein6       smallint,
 prein7	      smallint,
 prein8       smallint,
 prein9	      smallint,
 prein10      smallint,
 prein11	  smallint,
 prein12      smallint,
 prein13	  smallint,
 prein14      smallint,
 prein15	  smallint,
 prein16      smallint,
 prein17	  smallint,
 prein18      smallint,
 prein19	  smallint,
 prein20      smallint,
 prein21	  smallint,
 prein22      smallint,
 prein23	  smallint,
 prein24      smallint,
 prein25	  smallint,
 prein26      smallint,
 prein27	  smallint,
 prein28      smallint,
 prein29      smallint,
 prein30      smallint,
 prein31      smallint,
 preout1       smallint,
 preout2       smallint,
 preout3       smallint,
 preout4       smallint,
 preout5       smallint,
 preout6       smallint,
 preout7       smallint,
 preout8       smallint,
 preout9       smallint,
 preout10      smallint,
 preout11      smallint,
 preout12      smallint,
 preout13      smallint,
 preout14      smallint,
 preout15      smallint,
 preout16      smallint,
 preout17      smallint,
 preout18      smallint,
 preout19      smallint,
 preout20      smallint,
 preout21      smallint,
 preout22      smallint,
 preout23      smallint,
 preout24      smallint,
 preout25      smallint,
 preout26      smallint,
 preout27      smallint,
 preout28      smallint,
 preout29      smallint,
 preout30      smallint,
 preout31      smallint,
 totalpi         numeric(18,4),
 totalot         numeric(18,4),
 totallLI        numeric(18,4), 
 totalEO         numeric(18,4),
 totalotf        numeric(18,4),
 TotalpreLI      numeric(18,4),
 totalpreeo      numeric(18,4),
 totalprewoot    numeric(18,4),
 totalpresent    numeric(18,4),
 totalabsent     numeric(18,4),
 totalleave      numeric(18,4),
 totalhalfleave  numeric(18,4),
 totalhoilday    numeric(18,4),
 totaldayspaid   numeric(18,4),
 totalothers     numeric(18,4),
 totalcompoff    numeric(18,4),
 totalprepp      numeric(18,4),
 totalprewo      numeric(18,4),
 totalpreholiday numeric(18,4)
 ,DayOfDate1            varchar(50)
 ,DayOfDate2            varchar(50)
 ,DayOfDate3            varchar(50)
 ,DayOfDate4            varchar(50)
 ,DayOfDate5            varchar(50)
 ,DayOfDate6            varchar(50)
 ,DayOfDate7            varchar(50)
 ,DayOfDate8            varchar(50)
 ,DayOfDate9            varchar(50)
 ,DayOfDate10           varchar(50)
 ,DayOfDate11           varchar(50)
 ,DayOfDate12           varchar(50)
 ,DayOfDate13           varchar(50)
 ,DayOfDate14           varchar(50)
 ,DayOfDate15           varchar(50)
 ,DayOfDate16            varchar(50)
 ,DayOfDate17            varchar(50)
 ,DayOfDate18            varchar(50)
 ,DayOfDate19            varchar(50)
 ,DayOfDate20            varchar(50)
 ,DayOfDate21            varchar(50)
 ,DayOfDate22            varchar(50)
 ,DayOfDate23            varchar(50)
 ,DayOfDate24            varchar(50)
 ,DayOfDate25            varchar(50)
 ,DayOfDate26            varchar(50)
 ,DayOfDate27            varchar(50)
 ,DayOfDate28            varchar(50)
 ,DayOfDate29            varchar(50)
 ,DayOfDate30            varchar(50)
 ,DayOfDate31            varchar(50)
 )
 insert into
     #tempcolumn (employeeid,totalpi,totalot,totallLI,totaleo,totalotf,totalpreli,totalpreeo,totalprewoot,totalpresent,totalabsent,totalleave,totalhalfleave,totalhoilday,
         totaldayspaid,totalothers,totalcompoff,totalprepp,totalprewo,totalpreholiday
 ,DayOfDate1,DayOfDate2,DayOfDate3,DayOfDate4,DayOfDate5,DayOfDate6,DayOfDate7,DayOfDate8,DayOfDate9,DayOfDate10,DayOfDate11,DayOfDate12,DayOfDate13,DayOfDate14,DayOfDate15,DayOfDate16,DayOfDate17,DayOfDate18,DayOfDate19,DayOfDate20,DayOfDate21,DayOfDate22,DayOfDate23,DayOfDate24,DayOfDate25,DayOfDate26,DayOfDate27,DayOfDate28,DayOfDate29,DayOfDate30,DayOfDate31)
 (
 select 
     da.employeeid,
     sum(da.pihours ) as TotalPIHours,
     SUM(da.othours) as TotalOTHours,
     sum(da.LATEIN  ) as TotalLateInHours,
     SUM(da.EARLYOUT  )as TotalEarlyOutHours,
     sum(da.OTFactorHours ) as TotalOTFactorHours,
     sum(case when da.PREVIOUSINTIME=0 and da.PREVIOUSOUTTIME=0  then 0 else  da.LATEIN  end ) as TotalPreLateInHours,
     SUM(case when da.PREVIOUSINTIME=0 and da.PREVIOUSOUTTIME=0  then 0 else  da.EARLYOUT  end )as TotalPreEarlyOutHours,
     sum(case when da.PREVIOUSINTIME=0 and da.PREVIOUSOUTTIME=0  then 0 else  da.OTHours  end ) as TotalPreWOOTHours,
     convert(decimal(5, 2) ,sum (case when da.daytype=0 then 1 else 0 end )) as Present,
     convert(decimal(5, 2) ,sum (case da.DAYTYPE when 8 then 1 when 1 then .5  when 10 then .5  else 0 end )) as Absent ,
     convert(decimal(5, 2) ,sum (case da.DAYTYPE when 4 then 1  when 5 then .5  when 10 then .5  else 0 end ))  as Leave ,
     convert(decimal(5, 2) ,sum (case when  da.daytype in(1) then 0.5 else 0 end )) as HalfLeave, 
     convert(decimal(5, 2) ,sum (case when da.PREVIOUSDAYTYPE in(9) and employee.ISPIREQUIRED=0 then 1 else case da.DAYTYPE when 9 then 1 else 0 end end )) as Holiday , 
     convert(decimal(5, 2) ,sum (case when da.daytype in (0,9) then 1 else 0 end )) as DaysPaid,
     convert(decimal(5, 2) ,sum (case when da.daytype in(7) then 1 else 0 end )) as Others,
     convert(decimal(5, 2) ,sum(case da.DAYTYPE when 3 then 1  when 6 then 1 when 7 then 1 else 0 end ) ) as OthersComOff, 
     convert(decimal(5, 2) ,sum(case when da.PREVIOUSDAYTYPE in(2,9) then 0 else case da.DAYTYPE when 0 then 1  when 1 then .5  when 5 then .5 when 6 then 1 else 0 end end ) ) as PreTypePP,
     convert(decimal(5, 2) ,sum(case when da.PREVIOUSDAYTYPE in(2) then case when da.daytype IN (6,7) then 0 else 1 end else 0 end  ) ) as PreTypeWO,
     convert(decimal(5, 2) ,sum(case when da.PREVIOUSDAYTYPE in(9)  then  case when da.daytype IN (6,7) then 0 else 1 end else 0 end  ) )as PreTypeHoliday
    ,max(case day(da.ATTENDANCEDATE) when 1 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate1
    ,max(case day(da.ATTENDANCEDATE) when 2 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate2
    ,max(case day(da.ATTENDANCEDATE) when 3 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate3
    ,max(case day(da.ATTENDANCEDATE) when 4 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate4
    ,max(case day(da.ATTENDANCEDATE) when 5 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate5
    ,max(case day(da.ATTENDANCEDATE) when 6 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate6
    ,max(case day(da.ATTENDANCEDATE) when 7 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate7
    ,max(case day(da.ATTENDANCEDATE) when 8 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate8
    ,max(case day(da.ATTENDANCEDATE) when 9 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate9
    ,max(case day(da.ATTENDANCEDATE) when 10 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate10
    ,max(case day(da.ATTENDANCEDATE) when 11 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate11
    ,max(case day(da.ATTENDANCEDATE) when 12 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate12
    ,max(case day(da.ATTENDANCEDATE) when 13 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate13
    ,max(case day(da.ATTENDANCEDATE) when 14 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate14
    ,max(case day(da.ATTENDANCEDATE) when 15 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate15
    ,max(case day(da.ATTENDANCEDATE) when 16 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate16
    ,max(case day(da.ATTENDANCEDATE) when 17 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate17
    ,max(case day(da.ATTENDANCEDATE) when 18 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate18
    ,max(case day(da.ATTENDANCEDATE) when 19 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate19
    ,max(case day(da.ATTENDANCEDATE) when 20 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate20
    ,max(case day(da.ATTENDANCEDATE) when 21 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate21
    ,max(case day(da.ATTENDANCEDATE) when 22 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate22
    ,max(case day(da.ATTENDANCEDATE) when 23 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate23
    ,max(case day(da.ATTENDANCEDATE) when 24 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate24
    ,max(case day(da.ATTENDANCEDATE) when 25 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate25
    ,max(case day(da.ATTENDANCEDATE) when 26 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate26
    ,max(case day(da.ATTENDANCEDATE) when 27 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate27
    ,max(case day(da.ATTENDANCEDATE) when 28 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate28
    ,max(case day(da.ATTENDANCEDATE) when 29 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate29
    ,max(case day(da.ATTENDANCEDATE) when 30 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate30
    ,max(case day(da.ATTENDANCEDATE) when 31 then left(datename(dw,da.ATTENDANCEDATE),3) end) as DayOfDate31
 from 
     tdailyattendance da,
     memployee employee
 where  
         da.attendancedate >= @fromdate  
     and  da.attendancedate <= @todate
     and  da.employeeid=employee.employeeid
     and  da.ouid in (:ouid)
 group by 
     da.employeeid 
 )
 DECLARE @Wquery AS NVARCHAR(MAX),
         @query AS NVARCHAR(MAX),
         @dn  as varchar(2)
 set     @Wquery = 'update #tempcolumn set  in{d}=da.INTIME,out{d}=da.outtime, S{d} = shift.shiftcode, LI{d}= da.latein, EO{d}=da.earlyout,Ot{d}=da.othours,'
 set     @wquery = @wquery + ' pi{d} = da.pihours, L{d} = dbo.cdaytype(da.DAYTYPE,Leave.leavecode),  Prein{d} = da.PREVIOUSINTIME,'
 set     @wquery = @wquery + ' preout{d} =  da.PREVIOUSOUTTIME '
 set     @wquery = @wquery + ' from   #tempcolumn , Tdailyattendance da ,mshift shift,mleave leave '
 set     @wquery = @wquery + ' where  #tempcolumn.employeeid=da.employeeid '
 set     @wquery = @wquery + ' and da.shiftid = shift.shiftid '
 set     @Wquery = @Wquery + ' and da.leaveid = leave.leaveid'
 set     @wquery = @wquery + ' and da.attendancedate = '  
 While @workdate<= @todate 
 begin
     set @dn    = day(@workdate)  
     select @query= replace (@wquery,'{d}',@dn) 
     set @query = @query + +''''+ cast (@workdate as varchar)+''''
     execute(@query);  
     set @workdate = DATEADD(d,1,@workdate)    
 end 
";
                #endregion


                // The batch carries :periodfromdate twice, once for @fromdate and once for
                // @workdate (the loop's starting day), plus :periodtodate and :ouid. The names and
                // values are passed in matching order. The dates arrive as dd/MMM/yyyy text inside
                // quotes, and ouId is the integer list from ToSafeOuIdList, which lands inside the
                // in (...) filter of the insert.
                sqlCmd = commonFunctionFrameDAL.ChangedByNamedParam(sqlCmd, new String[] { "periodfromdate", "periodtodate", "ouid" }, new Object[] { periodFromDate, periodToDate, ouId });
                // Runs the whole batch; nothing is read back from it here. Its loop builds each
                // UPDATE by replacing {d} with the day number and appending the quoted date. For
                // the 3rd of a month the statement sets in3, out3, S3, LI3, EO3, Ot3, pi3, L3,
                // Prein3 and preout3. The UPDATE inner-joins mshift and mleave, so an attendance
                // row with no matching shift or leave record leaves that day's columns null. Over
                // a range longer than a month, a later date with the same day number runs
                // afterwards and writes into the same columns.
                genericLazyLoadingFrameDAL.ExceuteQuery(sqlCmd, LoginDTO);
                #region Normal Function
                // Reads #tempcolumn back, aliasing each column to its result name, such as in5 as
                // DATE5, s5 as Shift5 and L5 as Leave5. The totals were summed by the batch with
                // weights per DAYTYPE. An employee whose period rows have DAYTYPE 8, 1 and 10 gets
                // Absent 1 + 0.5 + 0.5 = 2.00. Leave counts DAYTYPE 4 as 1 and DAYTYPE 5 or 10 as
                // 0.5, so a DAYTYPE 10 row adds 0.5 to both Absent and Leave. Sex 0 becomes Male
                // and any other value Female.
                sqlCmd = @" SELECT 
    a.DayOfDate1            DayOfDate1
   ,a.DayOfDate2            DayOfDate2
   ,a.DayOfDate3            DayOfDate3
   ,a.DayOfDate4            DayOfDate4
   ,a.DayOfDate5            DayOfDate5
   ,a.DayOfDate6            DayOfDate6
   ,a.DayOfDate7            DayOfDate7
   ,a.DayOfDate8            DayOfDate8
   ,a.DayOfDate9            DayOfDate9
   ,a.DayOfDate10           DayOfDate10
   ,a.DayOfDate11           DayOfDate11
   ,a.DayOfDate12           DayOfDate12
   ,a.DayOfDate13           DayOfDate13
   ,a.DayOfDate14           DayOfDate14
   ,a.DayOfDate15           DayOfDate15
   ,a.DayOfDate16            DayOfDate16
   ,a.DayOfDate17            DayOfDate17
   ,a.DayOfDate18            DayOfDate18
   ,a.DayOfDate19            DayOfDate19
   ,a.DayOfDate20            DayOfDate20
   ,a.DayOfDate21            DayOfDate21
   ,a.DayOfDate22            DayOfDate22
   ,a.DayOfDate23            DayOfDate23
   ,a.DayOfDate24            DayOfDate24
   ,a.DayOfDate25            DayOfDate25
   ,a.DayOfDate26            DayOfDate26
   ,a.DayOfDate27            DayOfDate27
   ,a.DayOfDate28            DayOfDate28
   ,a.DayOfDate29            DayOfDate29
   ,a.DayOfDate30            DayOfDate30
   ,a.DayOfDate31            DayOfDate31,
    a.L1                   Leave1,
    a.L2                   Leave2,
    a.L3                   Leave3,
    a.L4                   Leave4,
    a.L5                   Leave5,
    a.L6                   Leave6,
    a.L7                   Leave7,
    a.L8                   Leave8,
    a.L9                   Leave9,
    a.L10                  Leave10,
    a.L11                  Leave11,
    a.L12                  Leave12,
    a.L13                  Leave13,
    a.L14                  Leave14,
    a.L15                  Leave15,
    a.L16                  Leave16,
    a.L17                  Leave17,
    a.L18                  Leave18,
    a.L19                  Leave19,
    a.L20                  Leave20,
    a.L21                  Leave21,
    a.L22                  Leave22,
    a.L23                  Leave23,
    a.L24                  Leave24,
    a.L25                  Leave25,
    a.L26                  Leave26,
    a.L27                  Leave27,
    a.L28                  Leave28,
    a.L29                  Leave29,
    a.L30                  Leave30,
    a.L31                  Leave31,
    a.s1                   Shift1,
    a.s2                   Shift2,
    a.s3                   Shift3,
    a.s4                   Shift4,
    a.s5                   Shift5,
    a.s6                   Shift6,
    a.s7                   Shift7,
    a.s8                   Shift8,
    a.s9                   Shift9,
    a.s10                  Shift10,
    a.s11                  Shift11,
    a.s12                  Shift12,
    a.s13                  Shift13,
    a.s14                  Shift14,
    a.s15                  Shift15,
    a.s16                  Shift16,
    a.s17                  Shift17,
    a.s18                  Shift18,
    a.s19                  Shift19,
    a.s20                  Shift20,
    a.s21                  Shift21,
    a.s22                  Shift22,
    a.s23                  Shift23,
    a.s24                  Shift24,
    a.s25                  Shift25,
    a.s26                  Shift26,
    a.s27                  Shift27,
    a.s28                  Shift28,
    a.s29                  Shift29,
    a.s30                  Shift30,
    a.s31                  Shift31,
    a.in1                  DATE1,
    a.in2                  DATE2,
    a.in3                  DATE3,
    a.in4                  DATE4,
    a.in5                  DATE5,
    a.in6                  DATE6,
    a.in7                  DATE7,
    a.in8                  DATE8,
    a.in9                  DATE9,
    a.in10                 DATE10,
    a.in11                 DATE11,
    a.in12                 DATE12,
    a.in13                 DATE13,
    a.in14                 DATE14,
    a.in15                 DATE15,
    a.in16                 DATE16,
    a.in17                 DATE17,
    a.in18                 DATE18,
    a.in19                 DATE19,
    a.in20                 DATE20,
    a.in21                 DATE21,
    a.in22                 DATE22,
    a.in23                 DATE23,
    a.in24                 DATE24,
    a.in25                 DATE25,
    a.in26                 DATE26,
    a.in27                 DATE27,
    a.in28                 DATE28,
    a.in29                 DATE29,
    a.in30                 DATE30,
    a.in31                 DATE31,
    a.out1                 OUTDATE1,
    a.out2                 OUTDATE2,
    a.out3                 OUTDATE3,
    a.out4                 OUTDATE4,
    a.out5                 OUTDATE5,
    a.out6                 OUTDATE6,
    a.out7                 OUTDATE7,
    a.out8                 OUTDATE8,
    a.out9                 OUTDATE9,
    a.out10                OUTDATE10,
    a.out11                OUTDATE11,
    a.out12                OUTDATE12,
    a.out13                OUTDATE13,
    a.out14                OUTDATE14,
    a.out15                OUTDATE15,
    a.out16                OUTDATE16,
    a.out17                OUTDATE17,
    a.out18                OUTDATE18,
    a.out19                OUTDATE19,
    a.out20                OUTDATE20,
    a.out21                OUTDATE21,
    a.out22                OUTDATE22,
    a.out23                OUTDATE23,
    a.out24                OUTDATE24,
    a.out25                OUTDATE25,
    a.out26                OUTDATE26,
    a.out27                OUTDATE27,
    a.out28                OUTDATE28,
    a.out29                OUTDATE29,
    a.out30                OUTDATE30,
    a.out31                OUTDATE31,
    a.LI1                  LateIn1,
    a.Li2                  LateIn2,
    a.LI3                  LateIn3,
    a.Li4                  LateIn4,
    a.LI5                  LateIn5,
    a.Li6                  LateIn6,
    a.LI7                  LateIn7,
    a.Li8                  LateIn8,
    a.LI9                  LateIn9,
    a.Li10                 LateIn10,
    a.LI11                 LateIn11,
    a.Li12                 LateIn12,
    a.LI13                 LateIn13,
    a.Li14                 LateIn14,
    a.LI15                 LateIn15,
    a.Li16                 LateIn16,
    a.LI17                 LateIn17,
    a.Li18                 LateIn18,
    a.LI19                 LateIn19,
    a.Li20                 LateIn20,
    a.LI21                 LateIn21,
    a.Li22                 LateIn22,
    a.LI23                 LateIn23,
    a.Li24                 LateIn24,
    a.LI25                 LateIn25,
    a.Li26                 LateIn26,
    a.LI27                 LateIn27,
    a.Li28                 LateIn28,
    a.LI29                 LateIn29,
    a.Li30                 LateIn30,
    a.li31                 LateIn31,
    a.Eo1                  EarlyOut1,
    a.eo2                  EarlyOut2,
    a.Eo3                  EarlyOut3,
    a.eo4                  EarlyOut4,
    a.Eo5                  EarlyOut5,
    a.eo6                  EarlyOut6,
    a.Eo7                  EarlyOut7,
    a.eo8                  EarlyOut8,
    a.Eo9                  EarlyOut9,
    a.eo10                 EarlyOut10,
    a.Eo11                 EarlyOut11,
    a.eo12                 EarlyOut12,
    a.Eo13                 EarlyOut13,
    a.eo14                 EarlyOut14,
    a.Eo15                 EarlyOut15,
    a.eo16                 EarlyOut16,
    a.Eo17                 EarlyOut17,
    a.eo18                 EarlyOut18,
    a.Eo19                 EarlyOut19,
    a.eo20                 EarlyOut20,
    a.Eo21                 EarlyOut21,
    a.eo22                 EarlyOut22,
    a.Eo23                 EarlyOut23,
    a.eo24                 EarlyOut24,
    a.Eo25                 EarlyOut25,
    a.eo26                 EarlyOut26,
    a.Eo27                 EarlyOut27,
    a.eo28                 EarlyOut28,
    a.Eo29                 EarlyOut29,
    a.eo30                 EarlyOut30,
    a.eo31                 EarlyOut31,
    a.ot1                  OTHours1,
    a.ot2                  OTHours2,
    a.ot3                  OTHours3,
    a.ot4                  OTHours4,
    a.ot5                  OTHours5,
    a.ot6                  OTHours6,
    a.ot7                  OTHours7,
    a.ot8                  OTHours8,
    a.ot9                  OTHours9,
    a.ot10                 OTHours10,
    a.ot11                 OTHours11,
    a.ot12                 OTHours12,
    a.ot13                 OTHours13,
    a.ot14                 OTHours14,
    a.ot15                 OTHours15,
    a.ot16                 OTHours16,
    a.ot17                 OTHours17,
    a.ot18                 OTHours18,
    a.ot19                 OTHours19,
    a.ot20                 OTHours20,
    a.ot21                 OTHours21,
    a.ot22                 OTHours22,
    a.ot23                 OTHours23,
    a.ot24                 OTHours24,
    a.ot25                 OTHours25,
    a.ot26                 OTHours26,
    a.ot27                 OTHours27,
    a.ot28                 OTHours28,
    a.ot29                 OTHours29,
    a.ot30                 OTHours30,
    a.ot31                 OTHours31,
    a.pi1                  PIDATE1,
    a.pi2                  PIDATE2,
    a.pi3                  PIDATE3,
    a.pi4                  PIDATE4,
    a.pi5                  PIDATE5,
    a.pi6                  PIDATE6,
    a.pi7                  PIDATE7,
    a.pi8                  PIDATE8,
    a.pi9                  PIDATE9,
    a.pi10                 PIDATE10,
    a.pi11                 PIDATE11,
    a.pi12                 PIDATE12,
    a.pi13                 PIDATE13,
    a.pi14                 PIDATE14,
    a.pi15                 PIDATE15,
    a.pi16                 PIDATE16,
    a.pi17                 PIDATE17,
    a.pi18                 PIDATE18,
    a.pi19                 PIDATE19,
    a.pi20                 PIDATE20,
    a.pi21                 PIDATE21,
    a.pi22                 PIDATE22,
    a.pi23                 PIDATE23,
    a.pi24                 PIDATE24,
    a.pi25                 PIDATE25,
    a.pi26                 PIDATE26,
    a.pi27                 PIDATE27,
    a.pi28                 PIDATE28,
    a.pi29                 PIDATE29,
    a.pi30                 PIDATE30,
    a.pi31                 PIDATE31,
    a.prein1               PREVIOUSINTIME1,
    a.prein2               PREVIOUSINTIME2,
    a.prein3               PREVIOUSINTIME3,
    a.prein4               PREVIOUSINTIME4,
    a.prein5               PREVIOUSINTIME5,
    a.prein6               PREVIOUSINTIME6,
    a.prein7               PREVIOUSINTIME7,
    a.prein8               PREVIOUSINTIME8,
    a.prein9               PREVIOUSINTIME9,
    a.prein10              PREVIOUSINTIME10,
    a.prein11              PREVIOUSINTIME11,
    a.prein12              PREVIOUSINTIME12,
    a.prein13              PREVIOUSINTIME13,
    a.prein14              PREVIOUSINTIME14,
    a.prein15              PREVIOUSINTIME15,
    a.prein16              PREVIOUSINTIME16,
    a.prein17              PREVIOUSINTIME17,
    a.prein18              PREVIOUSINTIME18,
    a.prein19              PREVIOUSINTIME19,
    a.prein20              PREVIOUSINTIME20,
    a.prein21              PREVIOUSINTIME21,
    a.prein22              PREVIOUSINTIME22,
    a.prein23              PREVIOUSINTIME23,
    a.prein24              PREVIOUSINTIME24,
    a.prein25              PREVIOUSINTIME25,
    a.prein26              PREVIOUSINTIME26,
    a.prein27              PREVIOUSINTIME27,
    a.prein28              PREVIOUSINTIME28,
    a.prein29              PREVIOUSINTIME29,
    a.prein30              PREVIOUSINTIME30,
    a.prein31              PREVIOUSINTIME31,
    a.preout1              PREVIOUSOUTTIME1,
    a.preout2              PREVIOUSOUTTIME2,
    a.preout3              PREVIOUSOUTTIME3,
    a.preout4              PREVIOUSOUTTIME4,
    a.preout5              PREVIOUSOUTTIME5,
    a.preout6              PREVIOUSOUTTIME6,
    a.preout7              PREVIOUSOUTTIME7,
    a.preout8              PREVIOUSOUTTIME8,
    a.preout9              PREVIOUSOUTTIME9,
    a.preout10             PREVIOUSOUTTIME10,
    a.preout11             PREVIOUSOUTTIME11,
    a.preout12             PREVIOUSOUTTIME12,
    a.preout13             PREVIOUSOUTTIME13,
    a.preout14             PREVIOUSOUTTIME14,
    a.preout15             PREVIOUSOUTTIME15,
    a.preout16             PREVIOUSOUTTIME16,
    a.preout17             PREVIOUSOUTTIME17,
    a.preout18             PREVIOUSOUTTIME18,
    a.preout19             PREVIOUSOUTTIME19,
    a.preout20             PREVIOUSOUTTIME20,
    a.preout21             PREVIOUSOUTTIME21,
    a.preout22             PREVIOUSOUTTIME22,
    a.preout23             PREVIOUSOUTTIME23,
    a.preout24             PREVIOUSOUTTIME24,
    a.preout25             PREVIOUSOUTTIME25,
    a.preout26             PREVIOUSOUTTIME26,
    a.preout27             PREVIOUSOUTTIME27,
    a.preout28             PREVIOUSOUTTIME28,
    a.preout29             PREVIOUSOUTTIME29,
    a.preout30             PREVIOUSOUTTIME30,
    a.preout31             PREVIOUSOUTTIME31,
    a.totalpi              TotalPIHours,
    a.totalot              TotalOTHours,
    a.totallLI             TotalLateInHours,
    a.totalEO              TotalEarlyOutHours,
    a.totalotf             TotalOTFactorHours,
    a.TotalpreLI           TotalPreLateInHours,
    a.totalpreeo           TotalPreEarlyOutHours,
    a.totalprewoot         TotalPreWOOTHours,
    a.totalpresent         Present,
    a.totalabsent          Absent,
    a.totalleave           Leave,
    a.totalhalfleave       HalfLeave,
    a.totalhoilday         Holiday,
    a.totaldayspaid        DaysPaid,
    a.totalothers          Others,
    a.totalcompoff         OthersComOff,
    a.totalprepp           PreTypePP,
    a.totalprewo           PreTypeWO,
    a.totalpreholiday      PreTypeHoliday,
    employee.EMPLOYEECODE  AS EmployeeCode,
    employee.EMPLOYEENAME  AS EmployeeName,
    CASE
      WHEN employee.sex = 0 THEN 'Male'
      ELSE 'Female'
    END                    AS EmployeeSex,
    employee.ESINUMBER     AS EmployeeESINumber,
    employee.PFNUMBER      AS EmployeePFNumber,
    employee.DATEOFBIRTH   AS EmployeeDateOfBirth,
    employee.DESIGNATIONID AS DesignationId,
    desigcm.GCMCODE        AS DesignationCode,
    desigcm.GCMName        AS DesignationName,
    employee.FATHERNAME    AS EmployeeFatherName,
    employee.DEPARTMENTID  AS DepartmentId,
    dept.DEPARTMENTCODE    AS DepartmentCode,
    dept.DEPARTMENTNAME    AS DepartmentName
    ,(esi.con)             as ESI 
 FROM   #tempcolumn a
    outer apply (select count(DAILYATTENDANCEID) con from TDAILYATTENDANCE where 1=1  and TEXTDAYTYPE in ('ESI')and EMPLOYEEID=a.employeeid 
   and ATTENDANCEDATE >=':periodfromdate' and ATTENDANCEDATE <=':periodtodate' 
   group by EMPLOYEEID )esi,
    mEmployee employee,
    mgCM desigcm,
    MDEPARTMENT dept
 WHERE  a.employeeid = employee.employeeid
    AND employee.DESIGNATIONID = desigcm.GCMID
    AND employee.DEPARTMENTID = dept.DEPARTMENTID
    AND employee.employeeid <> -1
    AND employee.Status = 1
";
                #endregion
                // The select's date placeholders sit in the OUTER APPLY, which counts each
                // employee's TDAILYATTENDANCE rows with TEXTDAYTYPE 'ESI' inside the period. When
                // an employee has no such rows, the grouped subquery returns no row, and OUTER
                // APPLY then yields a null ESI rather than 0.
                sqlCmd = commonFunctionFrameDAL.ChangedByNamedParam(sqlCmd, new String[] { "periodfromdate", "periodtodate", "ouid" }, new Object[] { periodFromDate, periodToDate, ouId });
                // The select text goes to GetDailyAttendanceRegisterNewReport together with the
                // request's CriteriaDTO, and the text it returns replaces sqlCmd. This happens
                // before ORDER BY is added, so anything it adds comes before that clause.
                sqlCmd = GetDailyAttendanceRegisterNewReport(sqlCmd, CriteriaDTO, LoginDTO);
                // A second pass uses LoginDTO.UserCriteriaDTO, so the request criteria shape the
                // text first and the login's criteria second. A null LoginDTO fails here if it has
                // not failed earlier.
                sqlCmd = GetDailyAttendanceRegisterNewReport(sqlCmd, LoginDTO.UserCriteriaDTO, LoginDTO);
                // ORDER BY is appended last, after both criteria passes, so it closes the
                // statement. Pages requested with different FirstNumber values then follow
                // employee code order.
                sqlCmd += "ORDER  BY employee.EMPLOYEECODE\r\n";
                // Count chooses between the paged data path and the row-count path, and both end
                // with Commit on the same object before returning.
                if (!Count)
                {
                    // Runs the select through the object that ran the batch, passing FirstNumber
                    // and MaxResult for paging. Only employees that join to a designation in mgCM
                    // and to a department, with employeeid not -1 and Status 1, come back. A page
                    // can therefore hold fewer employees than #tempcolumn.
                    List<AttendanceRegisterReportNewDTO> attendanceRegisterReportNewDTOList = genericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<AttendanceRegisterReportNewDTO>(sqlCmd, LoginDTO, FirstNumber, MaxResult);
                    // Commit runs only after the select has returned its rows. If the select
                    // throws, control goes to the catch block and Commit is not reached.
                    genericLazyLoadingFrameDAL.Commit();
                    return attendanceRegisterReportNewDTOList;
                }
                else
                {
                    // On the count path the list carries a single DTO, and the only field set on
                    // it here is NumberOfRecords.
                    List<AttendanceRegisterReportNewDTO> attendanceRegisterReportNewDTOList = new List<AttendanceRegisterReportNewDTO>();
                    AttendanceRegisterReportNewDTO attendanceRegisterReportNewDTO = new AttendanceRegisterReportNewDTO();
                    // TotalCountSql receives the full select text, including the criteria passes
                    // and ORDER BY, and its integer result becomes NumberOfRecords.
                    Int32 count = genericLazyLoadingFrameDAL.TotalCountSql(sqlCmd, LoginDTO);
                    attendanceRegisterReportNewDTO.NumberOfRecords = count;
                    attendanceRegisterReportNewDTOList.Add(attendanceRegisterReportNewDTO);
                    genericLazyLoadingFrameDAL.Commit();
                    return attendanceRegisterReportNewDTOList;
                }
            }
            catch (Exception Ex)
            {
                // Any exception from criteria parsing, either SQL run or result mapping is
                // rethrown to the caller. Commit is skipped on this path, and the finally block
                // still clears the locals.
                throw Ex;
            }
            finally
            {
                // Runs on success and on failure alike, and only drops the two local references.
                genericLazyLoadingFrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Turns a comma-separated id string into a comma-separated list of Int64 values written in
        /// invariant form, dropping every part that does not parse. For example, " 12, 7,abc,-3,"
        /// gives "12,7,-3": spaces are trimmed, abc and the empty last part fail, and
        /// NumberStyles.Integer allows the minus sign. Null or empty input is returned unchanged,
        /// and input with no valid part returns an empty string.
        /// </summary>
        private static String ToSafeOuIdList(String value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            // Collects parsed ids in input order. Duplicates are kept, so "5,5" stays "5,5".
            List<String> ids = new List<String>();
            // Splits on ',' alone. Parts separated by any other character, such as "5;6", form one
            // part that fails to parse and is dropped.
            foreach (String part in value.Split(','))
            {
                Int64 id;
                // NumberStyles.Integer accepts leading and trailing white space and a leading
                // sign, but no decimal point or exponent, so "1.5" and "1e3" are dropped. Values
                // outside the Int64 range also fail and are dropped.
                if (Int64.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    // Writing the parsed number instead of the original text normalises it, so
                    // "+007" comes out as "7".
                    ids.Add(id.ToString(CultureInfo.InvariantCulture));
                }
            }
            // String.Join over an empty list returns an empty string, which is the result when no
            // part parsed.
            return String.Join(",", ids);
        }
    }
}
