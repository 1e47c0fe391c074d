using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.Tests
{
    // What a caller hands to every DAL call: who is working where, and the filters of a screen.
    internal static class Caller
    {
        public static LoginDTO Login(int OUId = 1)
        {
            return new LoginDTO { UserId = 1, ClientId = 1, WorkOUId = OUId, WorkPeriodId = 1, DatabaseName = "payroll" };
        }

        public static CriteriaDTO Criteria(params (string Name, object Value)[] Fields)
        {
            var section = new SectionCriteriaDTO();
            section.AttributesCriteriaList.AddRange(Fields.Select(f => new AttributesCriteriaDTO { FieldName = f.Name, FieldValue = f.Value }));
            var criteria = new CriteriaDTO();
            criteria.SectionCriteriaList.Add(section);
            return criteria;
        }
    }
}
