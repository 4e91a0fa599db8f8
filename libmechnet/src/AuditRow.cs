/*
 * Holds one audit row: a text, a Location, a decimal tonnage and an integer criticals count, each
 * readable and writable through its property.
 */
namespace libmech.net
{
	public class AuditRow
	{
		public AuditRow(string text, Location loc, decimal tons, int criticals)
		{
			this.text = text;
			this.loc = loc;
			this.tons = tons;
			this.criticals = criticals;
		}
		
		/// <summary>
		/// Leaves Text and Loc null and Tons and Criticals at zero until they are set.
		/// </summary>
		public AuditRow()
		{
		}
		
		/// <summary>
		/// Rows made from text alone get Location.None rather than a null Loc.
		/// </summary>
		public AuditRow(string text)
		{
			this.text = text;
			this.Loc = Location.None;
		}
		
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}
		
		public Location Loc
		{
			get
			{
				return loc;
			}
			set
			{
				loc = value;
			}
		}
		
		public decimal Tons
		{
			get
			{
				return tons;
			}
			set
			{
				tons = value;
			}
		}
		
		public int Criticals
		{
			get
			{
				return criticals;
			}
			set
			{
				criticals = value;
			}
		}
		
		private string text;
		private Location loc;
		private decimal tons;
		private int criticals;
	}
}
