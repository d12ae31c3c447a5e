/*
 * Result collection that raises ItemAdded after each item is appended through its own Add method.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BrireDex.Upgrade
{
	public class StatementResultCollection : Collection<StatementResult>
	{
		public event StatementResultAddedDelegate ItemAdded;

		#region Constructors and destructor

		public StatementResultCollection()
		{
		}

		public StatementResultCollection(List<StatementResult> list)
			: base(list)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Because this Add is declared new, it runs only through a StatementResultCollection
		/// reference; calls made through the base type skip the event.
		/// </summary>
		public new void Add(StatementResult item)
		{
			base.Add(item);

			if (ItemAdded != null)
			{
				ItemAdded(item);
			}
		}
		#endregion
	}
}
