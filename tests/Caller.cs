using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using System.Linq;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.Tests
{
    // What a caller hands to every DAL call: who is working where, and the filters of a screen.
    internal static class Caller
    {
        public static LoginDTO Login(int OUId = 1, int UserId = 1, int PeriodId = 1, int ClientId = 1)
        {
            return new LoginDTO { UserId = UserId, ClientId = ClientId, WorkOUId = OUId, WorkPeriodId = PeriodId, DatabaseName = "payroll" };
        }

        // Dates go to the DAL as epoch milliseconds.
        public static long Epoch(int Year, int Month, int Day)
        {
            return new DateTimeOffset(Year, Month, Day, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
        }

        // The statement text that some DAL calls hand back, run by their caller through the generic DAL.
        public static void Run(string Sql)
        {
            new GenericNhibernateFrameDAL().ExceuteUpdateQuery(Sql, Login());
        }

        public static CriteriaDTO Criteria(params (string Name, object Value)[] Fields)
        {
            var Section = new SectionCriteriaDTO();
            Section.AttributesCriteriaList.AddRange(Fields.Select(Field => new AttributesCriteriaDTO { FieldName = Field.Name, FieldValue = Field.Value }));
            var ScreenCriteria = new CriteriaDTO();
            ScreenCriteria.SectionCriteriaList.Add(Section);
            return ScreenCriteria;
        }
    }
}
