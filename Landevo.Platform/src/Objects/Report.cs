using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
	/// <summary>
	/// Contains information about the report.
	/// </summary>
	[DataContract]
	[Serializable]
	public class Report : DatabaseObject
	{
		/// <summary>
		/// Table name for this object, passed to the base constructor as the same literal; keep the
		/// two in step when renaming.
		/// </summary>
		public const string TBName = "Report";

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Report"/> class.
		/// </summary>
		public Report()
			: base("Report")
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// This field is used for display purpose instead of object name.
		/// </summary>
		/// <value>The label.</value>
		[DataMember]
		public string Label { get; set; }

		/// <summary>
		/// Gets or sets the type of the report.
		/// </summary>
		/// <value>The type.</value>
		[DataMember]
		public ReportType Type { get; set; }

		/// <summary>
		/// Gets or sets the name of the object.
		/// </summary>
		/// <value>The name of the object.</value>
		[DataMember]
		public ObjectDef ObjectName { get; set; }

		/// <summary>
		/// This is the where filter.
		/// </summary>
		/// <value>The criteria.</value>
		[DataMember]
		public string Criteria { get; set; }

		/// <summary>
		/// This is the sorting filter
		/// </summary>
		/// <value>The sort by.</value>
		[DataMember]
		public string SortBy { get; set; }

		/// <summary>
		/// This is the grouping filter.
		/// </summary>
		/// <value>The group by.</value>
		[DataMember]
		public string GroupBy { get; set; }

		/// <summary>
		/// This contains a map of columns => to display on our results
		/// </summary>
		/// <value>The columns.</value>
		[DataMember]
		public string Columns { get; set; }

		/// <summary>
		/// This contains a map of the rows we will use on our results.
		/// </summary>
		/// <value>The rows.</value>
		[DataMember]
		public string Rows { get; set; }

		/// <summary>
		/// If its a KPI or chart, this json string will contain which fields to display
		/// </summary>
		/// <value>The display fields.</value>
		[DataMember]
		public string DisplayFields { get; set; }

		/// <summary>
		/// This is the having clause
		/// </summary>
		/// <value>The having.</value>
		[DataMember]
		public string Having { get; set; }

		/// <summary>
		/// Free-text description of the report; plain data member with no formatting rules applied
		/// here.
		/// </summary>
		[DataMember]
		public string Description { get; set; }

		/// <summary>
		/// Maximum number of rows the report returns; as an int it defaults to zero when not
		/// supplied.
		/// </summary>
		[DataMember]
		public int RowLimit { get; set; }

		/// <summary>
		/// Range string kept alongside the paging values; no format is enforced on this object.
		/// </summary>
		[DataMember]
		public string Range { get; set; }

		/// <summary>
		/// Page number of the results to return; as an int it defaults to zero when not supplied.
		/// </summary>
		[DataMember]
		public int Page { get; set; }

		#endregion

	}

	/// <summary>
	/// Class GroupByField.
	/// </summary>
	[DataContract]
	[Serializable]
	public class GroupByField : JsonObject
	{
		/// <summary>
		/// The field label
		/// </summary>
		[DataMember]
		public string FieldLabel;
		
		/// <summary>
		/// The field
		/// </summary>
		[DataMember]
		public string Field;
		
		/// <summary>
		/// The summary formulas
		/// </summary>
		[DataMember]
		public SummaryFormula[] SummaryFormulas;

		/// <summary>
		/// The date part
		/// </summary>
		[DataMember]
		public string DatePart;
	}

	/// <summary>
	/// Class SummaryFormula.
	/// </summary>
	[DataContract]
	[Serializable]
	public class SummaryFormula {

		/// <summary>
		/// The name
		/// </summary>
		[DataMember]
		public string Name;
		
		/// <summary>
		/// The operation
		/// </summary>
		[DataMember]
		public SummaryOperation Operation;
		
		/// <summary>
		/// The field
		/// </summary>
		[DataMember]
		public string Field;
	}
}
