/*
 * Maps ShiftPattern's Type property to the PATTERNTYPE column, so queries over Type read the
 * column that the shift-pattern and attendance SQL filters on.
 */
using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // MSHIFTPATTERN.PATTERNTYPE (EmployeeDAL.UpdateEmployeeShiftPattern, DailyAttendanceDAL: d.PATTERNTYPE = 5)
    public class ShiftPatternMapping : ClassMapping<ShiftPattern>
    {
        public ShiftPatternMapping() { Property(Entity => Entity.Type, Mapper => Mapper.Column("PATTERNTYPE")); }
    }
}
