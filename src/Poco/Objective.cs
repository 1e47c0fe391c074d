/*
 * Describes one objective with a name, description, Employee owner, weightage, percentage, due
 * date and three Gcm references. It also records the level, object and period it is set for. It
 * can point to a parent objective and a linked objective of the same type, and it keeps parent ids
 * as a separate string. Each property stores and returns its field without checks, so the object
 * references and the id fields are not kept in step with one another.
 */
using System;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;

namespace Evrenia.PayrollDAL.Poco
{
	/// <summary>
	/// Summary description for Objective.
	/// </summary>
	public class Objective: GB4Master
	{
		private int id;
		private string name;
		private string description;
		/// <summary>
		/// Mission, strategy and task are referenced by int ids only, and an unset id reads 0.
		/// </summary>
		private int missionid;
		private int strategyid;
		private string remarks;
		/// <summary>
		/// ForLevel and ForPeriodType are bytes not interpreted in this class; together with
		/// ForObjectId and ForPeriodId they name the target and the period only as numbers.
		/// </summary>
		private byte forlevel;
		private int forobjectid;
		private byte forperiodtype;
		private int forperiodid;
		/// <summary>
		/// The period dates are stored apart from ForPeriodId, and nothing here checks that
		/// ForPeriodFrom is on or before ForPeriodTo.
		/// </summary>
		private DateTime forperiodfrom;
		private DateTime forperiodto;
		/// <summary>
		/// ParentObjectiveIds is a single string of ids; it is not parsed here and is not updated
		/// when ParentObjective is set.
		/// </summary>
		private string parentobjectiveids;
		private byte objectivetablestatus;
		private byte securitylevel;
		private byte publicprivate;
		/// <summary>
		/// An unset DueDate reads DateTime.MinValue, since DateTime is a value type.
		/// </summary>
		private DateTime duedate;
		/// <summary>
		/// Weightage and Percentage are unbounded doubles, so values above 100 or below 0 are kept
		/// as given.
		/// </summary>
		private double weightage;
		private double percentage;
		private byte objectivepriority;
		private int taskid;
		private Gcm perspective;
		private Gcm domain;
		private Gcm section;
		private Employee owner;
		/// <summary>
		/// Both references are of type Objective and may form chains. Nothing stops an objective
		/// from being its own parent or forming a cycle, so a loop that follows ParentObjective
		/// upward can run forever.
		/// </summary>
		private Objective linkedobjective;
		private Objective parentobjective;


		#region  Constructor

		public Objective()
		{

		}

		#endregion

		#region  Virtual Properties

		public virtual int Id
		{
			set
			{
				id = value;
			}
			get
			{
				return id;
			}
		}

		public virtual string Name
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}
		
		public virtual string Description
		{
			set
			{
				description = value;
			}
			get
			{
				return description;
			}
		}
		
		public virtual int MissionId
		{
			set
			{
				missionid = value;
			}
			get
			{
				return missionid;
			}
		}
		
		public virtual int StrategyId
		{
			set
			{
				strategyid = value;
			}
			get
			{
				return strategyid;
			}
		}
		public virtual string Remarks
		{
			set
			{
				remarks = value;
			}
			get
			{
				return remarks;
			}
		}

		public virtual byte ForLevel
		{
			set
			{
				forlevel = value;
			}
			get
			{
				return forlevel;
			}
		}

		public virtual int ForObjectId
		{
			set
			{
				forobjectid = value;
			}
			get
			{
				return forobjectid;
			}
		}

		public virtual byte ForPeriodType
		{
			set
			{
				forperiodtype = value;
			}
			get
			{
				return forperiodtype;
			}
		}

		public virtual int ForPeriodId
		{
			set
			{
				forperiodid = value;
			}
			get
			{
				return forperiodid;
			}
		}

		public virtual DateTime ForPeriodFrom
		{
			set
			{
				forperiodfrom = value;
			}
			get
			{
				return forperiodfrom;
			}
		}
		
		public virtual DateTime ForPeriodTo
		{
			set
			{
				forperiodto = value;
			}
			get
			{
				return forperiodto;
			}
		}

		public virtual string ParentObjectiveIds
		{
			set
			{
				parentobjectiveids = value;
			}
			get
			{
				return parentobjectiveids;
			}
		}

		public virtual byte ObjectiveTableStatus
		{
			set
			{
				objectivetablestatus = value;
			}
			get
			{
				return objectivetablestatus;
			}
		}

		public virtual byte SecurityLevel
		{
			set
			{
				securitylevel = value;
			}
			get
			{
				return securitylevel;
			}
		}

		public virtual byte PublicPrivate
		{
			set
			{
				publicprivate = value;
			}
			get
			{
				return publicprivate;
			}
		}

		public virtual DateTime DueDate
		{
			set
			{
				duedate = value;
			}
			get
			{
				return duedate;
			}
		}

		public virtual double Weightage
		{
			set
			{
				weightage = value;
			}
			get
			{
				return weightage;
			}
		}

		public virtual double Percentage
		{
			set
			{
				percentage = value;
			}
			get
			{
				return percentage;
			}
		}

		public virtual byte ObjectivePriority
		{
			set
			{
				objectivepriority = value;
			}
			get
			{
				return objectivepriority;
			}
		}

		public virtual int TaskId
		{
			set
			{
				taskid = value;
			}
			get
			{
				return taskid;
			}
		}
		
		public virtual Gcm Perspective
		{
			set
			{
				perspective = value;
			}
			get
			{
				return perspective;
			}
		}

		public virtual Gcm Domain
		{
			set
			{
				domain = value;
			}
			get
			{
				return domain;
			}
		}

		public virtual Gcm Section
		{
			set
			{
				section = value;
			}
			get
			{
				return section;
			}
		}

		public virtual Employee Owner
		{
			set
			{
				owner = value;
			}
			get
			{
				return owner;
			}
		}

		public virtual Objective LinkedObjective
		{
			set
			{
				linkedobjective = value;
			}
			get
			{
				return linkedobjective;
			}
		}

		public virtual Objective ParentObjective
		{
			set
			{
				parentobjective = value;
			}
			get
			{
				return parentobjective;
			}
		}

		#endregion

	}
}
