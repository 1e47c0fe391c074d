/*
 * Holds SQL and object-query text for the addition/deduction master table MADDITIONDEDUCTION and
 * the field metadata built from it, as constants with :name placeholders for the caller to fill.
 * Two statements insert and update one DBOBJECTFIELDS row, two queries read master entries by
 * nature, and one counts them. The add-on region pairs an INSERT header for MADDONFIELDS, which
 * stops after its 21-column list with no VALUES, with four SELECTs that emit those same 21 columns
 * in the same order. Each SELECT serves one fixed ENTITYID and set of natures, and yields only
 * field codes that entity lacks.
 */
namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// In the add-on SELECTs, a left join to MADDONFIELDS on field code and that SELECT's own
    /// ENTITYID, filtered by b.FIELDNAME IS NULL, keeps only unregistered fields, so a rerun adds
    /// nothing once all exist. Rows are numbered by FIELDID, so with :autoid 100 and three new
    /// fields, ADDONFIELDID becomes 101, 102, 103 and SLNO 1, 2, 3. FIELDDATATYPE 0, 1, 2 and 3 map
    /// to DATATYPE 3, 1, 6 and 1, any other value gives null, and only 3 sets TYPEOFINFO to 2.
    /// Natures 0, 5, 7; 1, 7; 2; and 6 feed the pay revision, periodic, wage rule and monthly
    /// attendance SELECTs, so nature 7 fields reach two entities.
    /// </summary>
    public class AdditionDeductionQueryBuilder
    {
        /// <summary>
        /// Inserts one field row with id :autoid under :dbobjectid, with SLNO 1. The :dbfieldname
        /// value fills DBFIELDNAME, REMARKS and DISPLAYNAME, and :datatype fills both
        /// DBFIELDATATYPE and DBFIELDSIZE. Precision and scale are 0, and ISLOGICALKEY, ISCRITERIA
        /// and ISPRIMARYKEY are 1. DIMENSIONID, DIMENSIONLEVEL and CRITERIAATTRIBUTEID are set to
        /// -1.
        /// </summary>
        public const string DBOBJECTFIELDS_INERT_FIELDS_SQL =
         @"INSERT into DBOBJECTFIELDS(DBOBJECTFIELDID,DBOBJECTID,SLNO,DBFIELDNAME,REMARKS,DBFIELDATATYPE,DBFIELDSIZE,DBPRECISION,DBSCALE,SECTION,ISLOGICALKEY,ISCRITERIA,ISPRIMARYKEY,DISPLAYNAME,COLUMNTYPE,FIELDNATURE,EXPRESSION,VARIABLES,DIMENSIONID,DIMENSIONLEVEL,SORTON,AGGREGATIONTYPE,AGGREGATION,DIMENSIONWISE,ISFILTER,CRITERIAATTRIBUTEID,ISWRITEBACK,ISCURRENCY)
               values (:autoid,:dbobjectid,1,':dbfieldname',':dbfieldname',:datatype,:datatype,0,0,'',1,1,1,':dbfieldname',0,0,'','',-1,-1,0,0,'',0,0,-1,0,0 )
";
        /// <summary>
        /// Rewrites the name, data type and size of the one row matching both DBOBJECTID and
        /// DBOBJECTFIELDID, leaving the flags, display name and remarks as the insert set them. If
        /// no row matches, nothing changes.
        /// </summary>
        public const string DBOBJECTFIELDS_UPDATE_FIELDS_SQL =
                      @"update DBOBJECTFIELDS set DBFIELDNAME=':dbfieldname',DBFIELDATATYPE=':datatype',DBFIELDSIZE=':fieldsize' where DBOBJECTID=:dbobjectid and DBOBJECTFIELDID=:autoid";
        /// <summary>
        /// Lists field definitions for master rows of nature 2, 3 or 4. FIELDDATATYPE is mapped,
        /// then cast to TINYINT, onto the type codes listed inside the add-on SELECTs below: 0
        /// gives 3 (date), 1 gives 1 (string), 2 gives 6 (double), and anything else gives 5
        /// (object). The cross apply repeats each master row once for every row comma2row returns
        /// for its PAYCONFIGURATIONIDS, and drops a master row entirely when that call returns no
        /// rows.
        /// </summary>
        public const string GETADDITIONDEDUCTION_FIELDS = @"SELECT 
             MAD.FIELDCODE AS EntityCode,
             MAD.OPERATIONTYPE AS OperationType,
             MAD.FIELDNAME AS AddOnFieldFieldName,
             CAST(CASE WHEN MAD.FIELDDATATYPE=0 THEN 3 
             WHEN MAD.FIELDDATATYPE=1 THEN 1 
             WHEN MAD.FIELDDATATYPE=2 THEN 6 
             ELSE 5 END as TINYINT) AS AddOnFieldDataType,
             MAD.REMARKS AS AddOnFieldRemarks,
             MAD.LOVTYPEID AS LovTypeId 
             FROM 
             MADDITIONDEDUCTION MAD cross apply (select * from comma2row (MAD.PAYCONFIGURATIONIDS)) b
             WHERE
             1=1
             AND MAD.NATURE IN (2,3,4)
";
        /// <summary>
        /// An object query over AdditionDeduction entities whose Nature is 0, 1, 2, 5, 6 or 7 and
        /// whose Id is not -1. Natures 3 and 4, which the field query above reads, are not among
        /// them, while nature 2 appears in both.
        /// </summary>
        public const string GET_ALL_ADDITIONDEDUCTION_CONDITION = @"select 
              additionaldeduction
              from 
              AdditionDeduction additionaldeduction
              where additionaldeduction.Nature in( 0,1,2,5,6,7) and additionaldeduction.Id<>-1 
";
        /// <summary>
        /// Counts every master row, and the where 1=1 lets a caller append and-conditions to narrow
        /// the count.
        /// </summary>
        public const string ADDITIONDEDUCTION_COUNT = "select count(*) from MADDITIONDEDUCTION where 1=1";

        #region ADDON FIELD INSERT QRY
        //Insert Add on Fields For AdditionDeduction    
        public const string ADDON_INSERT = @"insert into MADDONFIELDS( 
         ADDONFIELDID ,ENTITYID,SLNO,FIELDNAME,DATATYPE,DATASIZE,TYPEOFINFO,LOVTYPEID, 
         REMARKS,SORTORDER,STATUS,VERSION,SOURCETYPE,CREATEDBYID,CREATEDON,MODIFIEDBYID,MODIFIEDON,FIELDDESCRIPTION, 
         CRITERIAATTRIBUTEID,ISMANDATORY,ISMULTISELECT)
";
        //Insert Add on Fields For PayRevision
        public const string PAYREVSION_ADDON_INSERT = @"SELECT
         --INT (0) ,STRING(1),LONG(2),DATE(3),BOOLEAN(4),OBJECT(5),DOUBLE(6),BYTE[](7),ENUM(8),INT16(9),BYTE(10)
        :autoid+Row_number() OVER(ORDER BY a.FIELDID) ADDONFIELDID,
        -1399999848                           ENTITYID,
        Row_number() OVER(ORDER BY a.FIELDID) SLNO,
        a.FIELDCODE                           FIELDNAME,
        CASE a.FIELDDATATYPE
          WHEN 0 THEN 3 --Date
          WHEN 1 THEN 1 --string
          WHEN 2 THEN 6 --Number  
          WHEN 3 THEN 1
        END                                   DATATYPE,--List of value
        a.FIELDDATASIZE                       DATASIZE,
        CASE
          WHEN a.FIELDDATATYPE = 3 THEN 2
          ELSE 0
        END                                   TYPEOFINFO,
        a.LOVTYPEID                           LOVTYPEID,
        a.REMARKS                             REMARKS,
        1                                     SORTORDER,
        1                                     STATUS,
        1                                     VERSION,
        :sourcetype                           SOURCETYPE,
        :userid                               CREATEDBYID,
        Getdate()                             CREATEDON,
        :userid                               MODIFIEDBYID,
        Getdate()                             MODIFIEDON,
        a.FIELDNAME                           FIELDDESCRIPTION,
        -1                                    CRITERIAATTRIBUTEID,
        1                                     ISMANDATORY,
        1                                     ISMULTISELECT
       
        FROM   MADDITIONDEDUCTION a
               LEFT OUTER JOIN MADDONFIELDS b
                 ON( a.FIELDCODE = b.FIELDNAME
                     AND b.ENTITYID = -1399999848 )
        WHERE  1 = 1
               AND a.NATURE IN( 0, 5, 7 )
               AND b.FIELDNAME IS NULL 
";
        //Insert Add on Fields For PERIODIC ATT CONTROL
        public const string PERIODIC_ADDON_INSERT = @"SELECT
             --INT (0) ,STRING(1),LONG(2),DATE(3),BOOLEAN(4),OBJECT(5),DOUBLE(6),BYTE[](7),ENUM(8),INT16(9),BYTE(10)
            :autoid+ Row_number() OVER(ORDER BY a.FIELDID) ADDONFIELDID,
            -1399999776                           ENTITYID,
            Row_number() OVER(ORDER BY a.FIELDID) SLNO,
            a.FIELDCODE                           FIELDNAME,
            CASE a.FIELDDATATYPE
              WHEN 0 THEN 3 --Date
              WHEN 1 THEN 1 --string
              WHEN 2 THEN 6 --Number  
              WHEN 3 THEN 1
            END                                   DATATYPE,--List of value
            a.FIELDDATASIZE                       DATASIZE,
            CASE
              WHEN a.FIELDDATATYPE = 3 THEN 2
              ELSE 0
            END                                   TYPEOFINFO,
            a.LOVTYPEID                           LOVTYPEID,
            a.REMARKS                             REMARKS,
            1                                     SORTORDER,
            1                                     STATUS,
            1                                     VERSION,
           :sourcetype                           SOURCETYPE,
            :userid                               CREATEDBYID,
            Getdate()                             CREATEDON,
            :userid                               MODIFIEDBYID,
            Getdate()                             MODIFIEDON,
            a.FIELDNAME                           FIELDDESCRIPTION,
            -1                                    CRITERIAATTRIBUTEID,
            1                                     ISMANDATORY,
            1                                     ISMULTISELECT
      
            FROM   MADDITIONDEDUCTION a
                   LEFT OUTER JOIN MADDONFIELDS b
                     ON( a.FIELDCODE = b.FIELDNAME
                         AND b.ENTITYID = -1399999776 )
            WHERE  1 = 1
                   AND a.NATURE IN( 1, 7 )
                   AND b.FIELDNAME IS NULL 
";
        //Insert Add on Fields For WAGERULE VERSION
        public const string WAGERULEVERSION_ADDON_INSERT = @"SELECT
        --INT (0) ,STRING(1),LONG(2),DATE(3),BOOLEAN(4),OBJECT(5),DOUBLE(6),BYTE[](7),ENUM(8),INT16(9),BYTE(10)
        :autoid+Row_number() OVER(ORDER BY a.FIELDID) ADDONFIELDID,
        -1397996700                           ENTITYID,
        Row_number() OVER(ORDER BY a.FIELDID) SLNO,
        a.FIELDCODE                           FIELDNAME,
        CASE a.FIELDDATATYPE
          WHEN 0 THEN 3 --Date
          WHEN 1 THEN 1 --string
          WHEN 2 THEN 6 --Number  
          WHEN 3 THEN 1
        END                                   DATATYPE,--List of value
        a.FIELDDATASIZE                       DATASIZE,
        CASE
          WHEN a.FIELDDATATYPE = 3 THEN 2
          ELSE 0
        END                                   TYPEOFINFO,
        a.LOVTYPEID                           LOVTYPEID,
        a.REMARKS                             REMARKS,
        1                                     SORTORDER,
        1                                     STATUS,
        1                                     VERSION,
        :sourcetype                           SOURCETYPE,
        :userid                               CREATEDBYID,
        Getdate()                             CREATEDON,
        :userid                               MODIFIEDBYID,
        Getdate()                             MODIFIEDON,
        a.FIELDNAME                           FIELDDESCRIPTION,
        -1                                    CRITERIAATTRIBUTEID,
        1                                     ISMANDATORY,
        1                                     ISMULTISELECT
       
        FROM   MADDITIONDEDUCTION a
               LEFT OUTER JOIN MADDONFIELDS b
                 ON( a.FIELDCODE = b.FIELDNAME
                     AND b.ENTITYID = -1397996700 )
        WHERE  1 = 1
               AND a.NATURE IN( 2 )
               AND b.FIELDNAME IS NULL 
";
        //Insert Add on Fields For Monthly Attendance Version
        public const string MONTHLYATTENDNACE_ADDON_INSERT = @"SELECT 
                --INT (0) ,STRING(1),LONG(2),DATE(3),BOOLEAN(4),OBJECT(5),DOUBLE(6),BYTE[](7),ENUM(8),INT16(9),BYTE(10) 
                :autoid+Row_number() OVER(ORDER BY a.FIELDID) ADDONFIELDID, 
                -1399999808                           ENTITYID, 
                Row_number() OVER(ORDER BY a.FIELDID) SLNO, 
                a.FIELDCODE                           FIELDNAME, 
                CASE a.FIELDDATATYPE 
                  WHEN 0 THEN 3 --Date 
                  WHEN 1 THEN 1 --string 
                  WHEN 2 THEN 6 --Number   
                  WHEN 3 THEN 1 
                END                                   DATATYPE,--List of value 
                a.FIELDDATASIZE                       DATASIZE, 
                CASE 
                  WHEN a.FIELDDATATYPE = 3 THEN 2 
                  ELSE 0 
                END                                   TYPEOFINFO, 
                a.LOVTYPEID                           LOVTYPEID, 
                a.REMARKS                             REMARKS, 
                1                                     SORTORDER, 
                1                                     STATUS, 
                1                                     VERSION, 
               :sourcetype                           SOURCETYPE, 
                :userid                               CREATEDBYID, 
                Getdate()                             CREATEDON, 
                :userid                               MODIFIEDBYID, 
                Getdate()                             MODIFIEDON, 
                a.FIELDNAME                           FIELDDESCRIPTION, 
                -1                                    CRITERIAATTRIBUTEID, 
                1                                     ISMANDATORY, 
                1                                     ISMULTISELECT 
       
                FROM   MADDITIONDEDUCTION a 
                       LEFT OUTER JOIN MADDONFIELDS b 
                         ON( a.FIELDCODE = b.FIELDNAME 
                             AND b.ENTITYID = -1399999808 ) 
                WHERE  1 = 1 
                       AND a.NATURE IN( 6 ) 
                       AND b.FIELDNAME IS NULL 
";
        #endregion
    }
}
