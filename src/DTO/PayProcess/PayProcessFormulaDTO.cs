/*
 * Describes one formula tied to a pay configuration by id and code: a phase, a formula type, an
 * expression text and a function name; nothing here evaluates the expression or resolves the
 * function.
 */
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessFormulaDTO
    {
        private int payconfigurationid;
        private string payconfigurationcode;
        /// <summary>
        /// Phase and FormulaType are bytes, so each holds only 0 to 255, and a wider value must be
        /// converted by the caller before assignment.
        /// </summary>
        private byte phase;
        private byte formulatype;
        private string expression;
        private string functionname;

        public int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }

        public string PayConfigurationCode
        {
            get { return payconfigurationcode; }
            set { payconfigurationcode = value; }
        }

        public byte Phase
        {
            get { return phase; }
            set { phase = value; }
        }

        public byte FormulaType
        {
            get { return formulatype; }
            set { formulatype = value; }
        }

        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        public string FunctionName
        {
            get { return functionname; }
            set { functionname = value; }
        }


    }
}
