/*
 * On a freshly upgraded database the service catalogue has rows, and PartnerSupportsMessageType
 * answers per partner for one message type. With no licence present, neither the system, any
 * service row, nor any module check, single-module check or package check reports a licence.
 */
using System.Linq;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Utility;
using Xunit;

namespace BrireDex.Tests.Business
{
    [Collection("DataDirectory")]
    public class LicenceTests
    {
        [Fact]
        public void ServiceInfoAndLicenseManagerRefuseEveryModule()
        {
            using (new BusinessDatabase())
            {
                var services = AppContext.DataContext.ServiceInfos.ToList();
                Assert.NotEmpty(services);
                // The same message type is supported for one partner and not another, so the
                // lookup depends on the partner.
                Assert.True(ServiceInfo.PartnerSupportsMessageType(Partner.B2B_Vzp, MessageType.ExtendedFindDataOZdravPojistenci));
                Assert.False(ServiceInfo.PartnerSupportsMessageType(Partner.Mf, MessageType.ExtendedFindDataOZdravPojistenci));

                // Each check below must refuse, since no licence is present in the fresh database.
                Assert.False(LicenseManager.IsSystemLicensed());
                Assert.Empty(services.Where(service => service.IsLicensed));
                Assert.Empty(services.Where(service => LicenseManager.IsModuleLicensed((Partner)service.PartnerId, (MessageType)service.MessageTypeId)));
                Assert.False(LicenseManager.IsOnlyModuleLicensed(Partner.Cssz, MessageType.CSSZ_ONZ));
                Assert.False(LicenseManager.IsInBalicekLicensed(Partner.PortalZP_CPZP, MessageType.ZP_HOZ));
            }
        }
    }
}
