/*
 * Describes a service a partner offers for a message type and answers whether that service is
 * allowed and licensed.
 */
using System;
using System.Linq;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Model.Data
{
    public class ServiceInfo
    {
        #region QProperties
        public System.Guid Id { get; set; }
        public int PartnerId { get; set; }
        public int MessageTypeId { get; set; }
        public string InternalName { get; set; }
        public string FormalName { get; set; }
        public bool IsAllowed { get; set; }
        public string Description { get; set; } 
        public bool DoTimeStamp { get; set; }
        #endregion

        #region Static Methods

        /// <summary>
        /// Means partner supports message type
        /// </summary>
        public static bool PartnerSupportsMessageType(Partner partner, MessageType messageType)
        {
            var p = (int)partner;
            var mt = (int)messageType;
            // Counts allowed rows for the partner and message type pair; more than one is logged
            // as a warning but still counts as supported, and zero means unsupported.
            var nl = AppContext.DataContext.ServiceInfos.Where(item => item.PartnerId == p && item.MessageTypeId == mt && item.IsAllowed).Count();
            if (nl > 1)
            {
                LogManager.WarnFormat("More than one partner message type registered (Partner:{0}, Message Type:{1}, Count:{2})", partner, messageType, nl);
            }
            return nl > 0;
        }
        #endregion

        #region Properties not from database

        public bool IsLicensed
        {
            get
            {
                // Delegates to LicenseManager.IsOnlyModuleLicensed with this row's IDs cast to
                // Partner and MessageType.
                return LicenseManager.IsOnlyModuleLicensed((Partner)this.PartnerId, (MessageType)this.MessageTypeId);
            }
        }

        #endregion Properties not from database
    }
}
