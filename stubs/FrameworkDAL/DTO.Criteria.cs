// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the filters a screen collects,
// SectionCriteriaList[i].AttributesCriteriaList[j].FieldName / FieldValue, as the payroll DAL reads and builds them.
using System.Collections.Generic;

namespace Evrenia.FrameworkDAL.DTO.Criteria
{
    public class CriteriaDTO
    {
        public enum OperationType { Equal, EqualTo, NotEqual, LessThan, LessThanEqual, GreaterThan, GreaterThanEqual, Like }
        public enum SectionOperationType { Equal }

        public List<SectionCriteriaDTO> SectionCriteriaList { get; set; } = new List<SectionCriteriaDTO>();
    }

    public class SectionCriteriaDTO
    {
        public CriteriaDTO.SectionOperationType OperationType { get; set; }
        public List<AttributesCriteriaDTO> AttributesCriteriaList { get; set; } = new List<AttributesCriteriaDTO>();
    }

    public class AttributesCriteriaDTO
    {
        public string FieldName { get; set; }
        public object FieldValue { get; set; }
        public CriteriaDTO.OperationType OperationType { get; set; }
    }
}
