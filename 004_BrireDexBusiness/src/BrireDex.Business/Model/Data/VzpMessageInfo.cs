/*
 * Attaches VZP-specific data, a subject id and response details, to a MessageInfo.
 * GetVzpMessageInfo explicitly loads the reference when it is not yet in memory.
 * EnsureVzpMessgeInfo builds on it and creates a missing record.
 */
using System;
using System.Collections.Generic;
using ZallaDor.Framework.Common;

using SBUtils;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Model.Data
{
	/// <summary>
	/// Doplňující informace movité o zprávě do systému Vzp od ostatních systémů.
	/// </summary>
	public partial class VzpMessageInfo
	{
		public VzpMessageInfo()
		{
			// Starting with an empty set means new instances never have a null details collection.
			VzpMessageInfoDetails = new HashSet<VzpMessageInfoDetail>();
		}

		public Guid Id
		{
			get;
			set;
		}
		public string IdSubjektu
		{
			get;
			set;
		}

		public virtual MessageInfo MessageInfo
		{
			get;
			set;
		}

		public virtual ICollection<VzpMessageInfoDetail> VzpMessageInfoDetails
		{
			get;
			set;
		}


		#region Helper methods
		/// <summary>
		/// Vrací informace o zprávě z VZP pokud existují
		/// </summary>
		/// <param name="messageInfo"></param>
		/// <returns></returns>
		internal static VzpMessageInfo GetVzpMessageInfo(MessageInfo messageInfo)
		{
			AssertHelper.AssertIsNotNull(messageInfo);

			if (messageInfo.VzpMessageInfo == null)
			{
				// The reference is loaded explicitly only when it is null. It may still be null
				// afterwards if no related row exists.
				AppContext.DataContext.Entry(messageInfo).Reference(r => r.VzpMessageInfo).Load();
			}

			return messageInfo.VzpMessageInfo;
		}

		/// <summary>
		/// A missing record is created with a new identifier and added to the shared context. It is
		/// not saved until SaveChanges.
		/// </summary>
		internal static VzpMessageInfo EnsureVzpMessgeInfo(MessageInfo messageInfo)
		{
			var vzpMessageInfo = GetVzpMessageInfo(messageInfo);
			if (vzpMessageInfo == null)
			{
				var db = AppContext.DataContext;
				vzpMessageInfo = new VzpMessageInfo();
				vzpMessageInfo.Id = DataHelper.GetNewIdentifier();
				vzpMessageInfo.MessageInfo = messageInfo;

				db.VzpMessageInfos.Add(vzpMessageInfo);
			}
			return vzpMessageInfo;
		}	
		#endregion
	}

	public partial class VzpMessageInfoDetail
	{
		public Guid Id
		{
			get;
			set;
		}

		/// <summary>
		/// Uloženi odpovedi z VzpMessage
		/// </summary>
		public string ResultResponse
		{
			get;
			set;
		}
		public virtual VzpMessageInfo VzpMessageInfo
		{
			get;
			set;
		}
	}
}
