/*
 * Holds SQL text that reads skill sets from MSKILLSET, aliasing the columns to Id, Code and Name.
 */
namespace Evrenia.PayrollDAL.Query
{
    public class SkillSetQueryBuilder
    {
        /// <summary>
        /// The always-true 1=1 condition lets further "and ..." filters be appended as text.
        /// </summary>
        public const string GET_SKILLSET = @"Select 
           a.SKILLSETID as Id,
           a.SKILLSETCODE as Code,
           a.SKILLSETNAME as Name
           from MSKILLSET a
           where
           1=1 
";
        /// <summary>
        /// Needs a bind value for :skillsetid to filter on SKILLSETID.
        /// </summary>
        public const string GET_SKILLSET_DETAIL = @"Select  
               a.SKILLSETID as Id,
               a.SKILLSETCODE as Code,
               a.SKILLSETNAME as Name
               from MSKILLSET a
               where
               a.SKILLSETID =:skillsetid 
";
    }
}
