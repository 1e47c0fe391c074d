/*
 * Carries one strategy record: id, code, name, description, active flag, remarks, sort order,
 * status, version, and created and modified audit fields. It is a plain class with get/set
 * properties over private fields and no checks, so any value assigned is kept.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Strategy
{
    public class StrategyDTO
    {
        public int StrategyId
        {
            get { return strategyid; }
            set { strategyid = value; }
        }
        public string StrategyCode
        {
            get { return strategycode; }
            set { strategycode = value; }
        }
        public string StrategyName
        {
            get { return strategyname; }
            set { strategyname = value; }
        }
        public string StrategyDescription
        {
            get { return strategydescription; }
            set { strategydescription = value; }
        }
        /// <summary>
        /// A byte rather than a bool, so values other than 0 and 1 are accepted; code testing == 1
        /// and code testing != 0 treat 2 differently.
        /// </summary>
        public byte StrategyIsActive
        {
            get { return strategyisactive; }
            set { strategyisactive = value; }
        }
        public string StrategyRemarks
        {
            get { return strategyremarks; }
            set { strategyremarks = value; }
        }
        /// <summary>
        /// Short, so sort order spans -32,768 to 32,767.
        /// </summary>
        public short StrategySortOrder
        {
            get { return strategysortorder; }
            set { strategysortorder = value; }
        }
        public byte StrategyStatus
        {
            get { return strategystatus; }
            set { strategystatus = value; }
        }
        /// <summary>
        /// Short version number that nothing here increments, so callers set it themselves.
        /// </summary>
        public short StrategyVersion
        {
            get { return strategyversion; }
            set { strategyversion = value; }
        }
        public int StrategyCreatedById
        {
            get { return strategycreatedbyid; }
            set { strategycreatedbyid = value; }
        }
        /// <summary>
        /// Audit timestamps read DateTime.MinValue when never set.
        /// </summary>
        public DateTime StrategyCreatedOn
        {
            get { return strategycreatedon; }
            set { strategycreatedon = value; }
        }
        /// <summary>
        /// Backed by the field strategypmodifiedbyid, whose spelling differs from the property's,
        /// so search for that name when tracing the field.
        /// </summary>
        public int StrategyModifiedById
        {
            get { return strategypmodifiedbyid; }
            set { strategypmodifiedbyid = value; }
        }
        public DateTime StrategyModifiedOn
        {
            get { return strategymodifiedon; }
            set { strategymodifiedon = value; }
        }

        private int strategyid;
        private string strategycode;
        private string strategyname;
        private string strategydescription;
        private byte strategyisactive;
        private string strategyremarks;
        private short strategysortorder;
        private byte strategystatus;
        private short strategyversion;
        private int strategycreatedbyid;
        private DateTime strategycreatedon;
        private int strategypmodifiedbyid;
        private DateTime strategymodifiedon;
    }
}
