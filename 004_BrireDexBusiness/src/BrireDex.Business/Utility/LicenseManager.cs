/*
 * Decides whether this installation may use the whole system, and whether it may use a given
 * partner and message type, by testing bits in decrypted license data. The public checks first
 * test the three package tiers (basic, standard and pro). They then map each message type to a
 * module enum of one product generation and test that module's bit under the matching security
 * code. Older message types often fall back to newer ones by recursion. Every bit test goes
 * through IsModuleActivated, which prefers an optional custom decryption assembly loaded once
 * under a lock and otherwise decrypts the configured key pairs. No license result is cached
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using ZallaDor.eSojka.Common;
using System.Globalization;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;
using BrireDex.Business.Utility.Licensing;
using ZallaDor.Framework.Common.Extensions;

namespace BrireDex.Business.Utility
{
	/// <summary>
	/// LicenseManager class.
	/// </summary>
	public static class LicenseManager
	{
		#region Private Constants
		/// <summary>
		/// PortLink security code.
		/// </summary>
		private const string c_PortLinkSecurityCode = "P2O0R0T9";
		/// <summary>
		/// BrireDex security code.
		/// </summary>
		private const string c_BrireDexSecurityCode = "PARL2011";
		/// <summary>
		/// BrireDex2 security code.
		/// </summary>
		private const string c_BrireDex2SecurityCode = "PARL2012";
		/// <summary>
		/// BrireDex3 security code.
		/// </summary>
		private const string m_BrireDex3SecurityCode = "PARL2016";
		/// <summary>
		/// BrireDex4 security code.
		/// </summary>
		private const string m_BrireDex4SecurityCode = "PARL2018";
		/// <summary>
		/// BrireDex5 security code.
		/// </summary>
		private const string m_BrireDex5SecurityCode = "PARL2022";
		/// <summary>
		/// The base string.
		/// </summary>
		private const string m_baseString = "ZALLADOR";
		#endregion

		#region Private Static Variables
		/// <summary>
		/// The Basic message partners.
		/// </summary>
		private static readonly Partner[] _basicMessagePartners =
		{
			Partner.B2B_Vzp,
			Partner.VZPPoint,
			Partner.PortalZP,
			Partner.PortalZP_CPZP,
			Partner.PortalZP_OZP,
			Partner.PortalZP_PZP,
			Partner.PortalZP_RBP,
			Partner.PortalZP_VOZP,
			Partner.PortalZP_ZPS,
			Partner.ZPMVCR
		};

		/// <summary>
		/// The Basic message types.
		/// </summary>
		private static readonly MessageType[] _basicMessageTypes =
		{
			MessageType.CSSZ_ELDP09,
			MessageType.CSSZ_ONZ,
			MessageType.CSSZ_ONZ_2022,
			MessageType.CSSZ_ONZ_2022V12,
			MessageType.CSSZ_ONZ_2022V13,
			MessageType.CSSZ_PVPOJ19,
			MessageType.CSSZ_PVPOJ20,
			MessageType.CSSZ_PVPOJ21,
			MessageType.CSSZ_PVPOJ23,
			MessageType.CSSZ_PVPOJ23V11,
			MessageType.CSSZ_PVPOJ25,
			MessageType.CSSZ_OZUSPOJ23,
			MessageType.CSSZ_NEMPRI20,
			MessageType.CSSZ_NEMPRI25,
			MessageType.CSSZ_DZDPN20,
			MessageType.CSSZ_DZDPN20V2,
			MessageType.CSSZ_DZNP25,
			MessageType.CSSZ_HZUPN20,
			MessageType.CSSZ_HZUPN20V11,
			MessageType.CSSZ_ZZVDPN20,
			MessageType.CSSZ_ZZVDPN25,
			MessageType.CSSZ_SZZVPP,
			MessageType.CSSZ_SZZ_OSVC_VPP,
			MessageType.CSSZ_ZOSVCP,
			MessageType.CSSZ_SZZVPPV11,
			MessageType.CSSZ_SZZ_OSVC_VPPV11,
			MessageType.CSSZ_ZOSVCPV11,
			MessageType.CSSZ_VPDPP_2024,
			MessageType.CSSZ_PSZZ24,
			MessageType.MF_PDSHL1_2015,
			MessageType.MF_PDSNA1_2015,
			MessageType.MF_PDSVD1_2015,
			MessageType.MF_DPSVD2_2017,
			MessageType.MF_DPHKH1_2017,
			MessageType.MF_DPZVD6_2015,
			MessageType.MF_FATHLA,
			MessageType.MF_DPSZD1,
			MessageType.VZP_OPZ,
			MessageType.VZP_OPZ_2016,
			MessageType.VZP_PPZ_2016,
			MessageType.VZP_OZEZ_2016,
			MessageType.VZP_UOZ_2016,
			MessageType.VZP_VYZ_2016,
			MessageType.ZP_HOZ,
			MessageType.ZP_PPPZ,
			MessageType.ZP_VYU,
			MessageType.ZP_EHIC,
			MessageType.ZP_STAP,
			MessageType.ZP_STAS,
			MessageType.ZPMVCR_HOZ,
			MessageType.ZPMVCR_PPZ
		};

		/// <summary>
		/// The Standard message types.
		/// </summary>
		private static readonly MessageType[] _standardMessageTypes =
		{
			MessageType.CSSZ_POS09,
			MessageType.CSSZ_OSVC_2018,
			MessageType.CSSZ_OSVC_2020,
			MessageType.CSSZ_OSVC_2021,
			MessageType.CSSZ_OSVC_2023,
			MessageType.CSSZ_USRCERT,
			MessageType.MF_DPFDP5_2019,
			MessageType.MF_DPPDP8_2019,
			MessageType.MF_DPHDP3,
			MessageType.MF_DPHSHV,
			MessageType.MF_DPHEVD,
			MessageType.MF_DPPDP8_2021,
			MessageType.MF_DPPDP9,
			MessageType.MF_DPFOPR
		};

		/// <summary>
		/// The Pro message types.
		/// </summary>
		private static readonly MessageType[] _proMessageTypes =
		{
			MessageType.MF_DPHZVD,
			MessageType.MF_DPZDB1,
			MessageType.MF_DPZMB1,
			MessageType.MF_DSLDP1_2015,
			MessageType.MF_DNEDP4_2015,
			MessageType.MF_DNEDP5,
			MessageType.MF_DADPIS,
			MessageType.MF_IRSPH1,
			MessageType.MF_IRSRFO,
			MessageType.MF_IRSRPO,
			MessageType.MF_IRSRPP,
			MessageType.MF_DSLDP2
		};

		/// <summary>
		/// Server Date Enc string returned from Date Service;
		/// </summary>
		private static string m_serverDateEncStr = null;

		/// <summary>
		/// The last date service quert.
		/// </summary>
		private static DateTime m_lastServiceQuery = DateTime.MinValue;

		/// <summary>
		/// The last date service quert slide.
		/// </summary>
		private static TimeSpan m_lastServiceQuerySlide = new TimeSpan(0, 0, 60);
		#endregion

		#region Private Static Fields
		/// <summary>
		/// The expiration date.
		/// </summary>
		private static readonly DateTime s_expirationDate = new DateTime(2012, 3, 31);
		#endregion

		#region Public Static Properties
		/// <summary>
		/// Gets Security code dictionary.
		/// </summary>
		public static IDictionary<String, string> SecurityCodes { get; private set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the LicenseManager class.
		/// </summary>
		static LicenseManager()
		{
			// Each product name maps to the security code that its license data is decrypted with.
			// Add throws on a repeated key, so the names must stay unique. The initial capacity is
			// only a hint, and the dictionary grows past it.
			SecurityCodes = new Dictionary<String, string>(2);
			SecurityCodes.Add("PortLink", c_PortLinkSecurityCode);
			SecurityCodes.Add("BrireDex", c_BrireDexSecurityCode);
			SecurityCodes.Add("BrireDex2", c_BrireDex2SecurityCode);
			SecurityCodes.Add("BrireDex3", m_BrireDex3SecurityCode);
			SecurityCodes.Add("BrireDex4", m_BrireDex4SecurityCode);
			SecurityCodes.Add("BrireDex5", m_BrireDex5SecurityCode);
		}
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Determines whether instance is System licensed or not.
		/// </summary>
		/// <returns>
		///   <c>true</c> if instance is System licensed; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsSystemLicensed()
		{
			// The system counts as licensed if the activation bit is set under the BrireDex4 code
			// or if any package tier is active. Each operand is a separate decryption, evaluated
			// left to right, and evaluation stops at the first true. IsSystemLicensedByDate plays
			// no part here.
			return IsModuleActivated((uint)BrireDex4Module.SECURITY_ACTIVATION, m_BrireDex4SecurityCode) || IsBBasic() || IsBStandard() || IsBPro();
		}

		/// <summary>
		/// Determines whether licensed the specified partner.
		/// </summary>
		/// <param name="partner">The partner.</param>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>
		///   <c>true</c> if the specified partner is licensed; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsModuleLicensed(Partner partner, MessageType messageType)
		{
			// A module can be used only on top of a licensed system. Without one, the module
			// checks are skipped entirely, even if a module bit happens to be set.
			if (!IsSystemLicensed())
			{
				return false;
			}
			// From here the answer equals IsOnlyModuleLicensed, which tests a module without this
			// system gate.
			return IsOnlyModuleLicensed(partner, messageType);
		}

		/// <summary>
		/// Determines whether instance is in Balicek licensed for specified partner and message type.
		/// </summary>
		/// <param name="partner">The partner.</param>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>
		///   <c>true</c> if the the specified partner is licensed then <c>true</c> otherwise <c>false</c>.
		/// </returns>
		public static bool IsInBalicekLicensed(Partner partner, MessageType messageType)
		{
			// Tiers are cumulative: any of the three packages grants basic content. The basic test
			// matches on the message type or on the partner. So once any package is active, every
			// message type of a partner in the basic partner list is licensed.
			if (IsBBasic() || IsBStandard() || IsBPro())
			{
				if (_basicMessageTypes.Contains(messageType) || _basicMessagePartners.Contains(partner))
				{
					return true;
				}
			}
			// Standard message types need the standard or pro package; the basic package alone
			// does not reach them.
			if (IsBStandard() || IsBPro())
			{
				if (_standardMessageTypes.Contains(messageType))
				{
					return true;
				}
			}
			// Pro message types need the pro package. IsBPro may be decrypted up to three times in
			// one call, because nothing here is cached.
			if (IsBPro() && _proMessageTypes.Contains(messageType))
			{
				return true;
			}
			// Neither tier covers the pair, so IsOnlyModuleLicensed goes on to its per-module
			// checks.
			return false;
		}

		/// <summary>
		/// Determines whether instance is only module licensed for specified partner and message type.
		/// </summary>
		/// <param name="partner">The partner.</param>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>
		///   <c>true</c> if the the specified partner is licensed then <c>true</c> otherwise <c>false</c>.
		/// </returns>
		public static bool IsOnlyModuleLicensed(Partner partner, MessageType messageType)
		{
			// Package rights are tested first. The recursive calls below re-enter here with a
			// newer message type. A package that covers the newer type therefore also grants every
			// older type that recurses to it.
			if (IsInBalicekLicensed(partner, messageType)) return true;

			// This stays false unless a branch below sets it. A partner that matches none of the
			// branches gets false.
			bool isLicensed = false;

			// B2B VZP is licensed as a whole partner, regardless of message type.
			if (partner == Partner.B2B_Vzp)
			{
				isLicensed = IsPVZP();
			}
			// This assignment replaces any earlier value. If the partner also belongs to the PVS
			// set, a matching switch case below replaces it again. When no case matches, this
			// value is the one returned.
			if (Consts.Data.PortalZpPartners.Contains(partner))
			{
				isLicensed = IsPZP();
			}
			// PVS partners are checked per message type. A message type with no case here leaves
			// isLicensed as the partner checks above left it, which is false unless the partner
			// also belongs to one of those sets.
			if (Consts.Data.PvsPartners.Contains(partner))
			{
				switch (messageType)
				{
					// This type is licensed if either the PortLink product or the first BrireDex
					// product sets its bit, each tested under its own security code.
					case MessageType.CSSZ_ELDP09:
						isLicensed = IsModuleActivated((uint)GetPortLinkModule(messageType), c_PortLinkSecurityCode);
						if (!isLicensed)
						{
							isLicensed = IsModuleActivated((uint)GetBrireDexModule(messageType), c_BrireDexSecurityCode);
						}
						break;

					// The unversioned type falls back through the newer versions, newest first.
					// Each step is a full recursive check, packages included, and only after them
					// come the legacy PortLink and BrireDex modules. Example: with only the V12
					// module active, the V13 check fails, the V12 check returns true, and the
					// later checks are skipped.
					case MessageType.CSSZ_ONZ:
						isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_ONZ_2022V13);
						if (!isLicensed)
						{
							isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_ONZ_2022V12);
						}
						if (!isLicensed)
						{
							isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_ONZ_2022);
						}
						if (!isLicensed)
						{
							isLicensed = IsModuleActivated((uint)GetPortLinkModule(messageType), c_PortLinkSecurityCode);
						}
						if (!isLicensed)
						{
							isLicensed = IsModuleActivated((uint)GetBrireDexModule(messageType), c_BrireDexSecurityCode);
						}
						break;

					// The versioned ONZ types test only their own BrireDex5 bit and never recurse,
					// which ends the chain started by the unversioned type.
					case MessageType.CSSZ_ONZ_2022:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_ONZ_2022);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.CSSZ_ONZ_2022V12:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_ONZ_2022V12);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.CSSZ_ONZ_2022V13:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_ONZ_2022V13);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// The three original forms first accept the V11 group module and then their
					// own. GetBrireDex5Module maps all three originals to one shared module and
					// all three V11 forms to another, so each group is licensed together.
					case MessageType.CSSZ_SZZVPP:
					case MessageType.CSSZ_SZZ_OSVC_VPP:
					case MessageType.CSSZ_ZOSVCP:
						{
							string protectCode = m_BrireDex5SecurityCode;
							// Passing CSSZ_SZZVPPV11 selects the shared V11 module; any of the
							// three V11 types would give the same module.
							isLicensed = IsModuleActivated((uint)GetBrireDex5Module(MessageType.CSSZ_SZZVPPV11), protectCode);
							if (isLicensed) break;
							isLicensed = IsModuleActivated((uint)GetBrireDex5Module(messageType), protectCode);
						}
						break;

					// The V11 forms check only the V11 module and do not fall back to the original
					// forms.
					case MessageType.CSSZ_SZZVPPV11:
					case MessageType.CSSZ_SZZ_OSVC_VPPV11:
					case MessageType.CSSZ_ZOSVCPV11:
						{
							BrireDex5Module module = GetBrireDex5Module(messageType);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// Every NEMPRI version is licensed only by the NEMPRI25 module. The older
					// per-version modules in the mapping methods are not consulted here.
					case MessageType.CSSZ_NEMPRI10:
					case MessageType.CSSZ_NEMPRI15:
					case MessageType.CSSZ_NEMPRI16:
					case MessageType.CSSZ_NEMPRI17:
					case MessageType.CSSZ_NEMPRI18:
					case MessageType.CSSZ_NEMPRI20:
					case MessageType.CSSZ_NEMPRI25:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_NEMPRI25);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// The HZUPN20V11 module is tested first for both types. HZUPN20V11 stops
					// there, while HZUPN20 may also pass through its own BrireDex4 bit.
					case MessageType.CSSZ_HZUPN20:
					case MessageType.CSSZ_HZUPN20V11:
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.CSSZ_HZUPN20V11);
							string protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
							if (isLicensed || messageType == MessageType.CSSZ_HZUPN20V11) break;
							isLicensed = IsModuleActivated((uint)GetBrireDex4Module(MessageType.CSSZ_HZUPN20), protectCode);
						}
						break;

					case MessageType.CSSZ_ZZVDPN20:
					case MessageType.CSSZ_ZZVDPN25:
						{
							// The ZZVDPN25 module covers both types.
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_ZZVDPN25);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
							// The break fires for ZZVDPN25 or on success. Only ZZVDPN20 reaches
							// the fallback, which switches to the BrireDex4 code because each
							// generation decrypts with its own code.
							if (isLicensed || messageType != MessageType.CSSZ_ZZVDPN20) break;
							BrireDex4Module module4 = GetBrireDex4Module(MessageType.CSSZ_ZZVDPN20);
							protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module4, protectCode);
						}
						break;

					// The older PVPOJ versions first try the two newer versions by recursion, then
					// the BrireDex4 PVPOJ21 module. Example: with only the PVPOJ25 bit active, a
					// PVPOJ19 check recurses to PVPOJ23V11, which recurses to PVPOJ25 and returns
					// true.
					case MessageType.CSSZ_PVPOJ11:
					case MessageType.CSSZ_PVPOJ12:
					case MessageType.CSSZ_PVPOJ13:
					case MessageType.CSSZ_PVPOJ14:
					case MessageType.CSSZ_PVPOJ15:
					case MessageType.CSSZ_PVPOJ16:
					case MessageType.CSSZ_PVPOJ19:
					case MessageType.CSSZ_PVPOJ20:
					case MessageType.CSSZ_PVPOJ21:
						// The recursion always moves to a newer type and ends at PVPOJ25, which
						// does not recurse, so the chain cannot loop.
						isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_PVPOJ23V11);
						if (isLicensed) break;
						isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_PVPOJ23);
						if (isLicensed) break;
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.CSSZ_PVPOJ21);
							string protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// PVPOJ23 is also granted by PVPOJ23V11 and, through that type's recursion, by
					// PVPOJ25.
					case MessageType.CSSZ_PVPOJ23:
						isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_PVPOJ23V11);
						if (isLicensed) break;
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_PVPOJ23);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// PVPOJ23V11 accepts a PVPOJ25 license before testing its own bit.
					case MessageType.CSSZ_PVPOJ23V11:
						isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_PVPOJ25);
						if (isLicensed) break;
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_PVPOJ23V11);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// PVPOJ25 is the newest version and tests only its own bit.
					case MessageType.CSSZ_PVPOJ25:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_PVPOJ25);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.CSSZ_OZUSPOJ23:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_OZUSPOJ23);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// PSZZ24, like OZUSPOJ23 above and DZNP25 and VPDPP_2024 below, is checked
					// against its own BrireDex5 bit with no fallback.
					case MessageType.CSSZ_PSZZ24:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_PSZZ24);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// The older OSVC years go newest first: OSVC_2023, then OSVC_2021 (which tries
					// 2023 once more), then the BrireDex4 OSVC_2020 module. Their own per-year
					// modules in the mapping methods are not checked here.
					case MessageType.CSSZ_OSVC:
					case MessageType.CSSZ_OSVC_2009:
					case MessageType.CSSZ_OSVC_2010:
					case MessageType.CSSZ_OSVC_2011:
					case MessageType.CSSZ_OSVC_2012:
					case MessageType.CSSZ_OSVC_2013:
					case MessageType.CSSZ_OSVC_2014:
					case MessageType.CSSZ_OSVC_2015:
					case MessageType.CSSZ_OSVC_2016:
					case MessageType.CSSZ_OSVC_2017:
					case MessageType.CSSZ_OSVC_2018:
					case MessageType.CSSZ_OSVC_2020:
						// Each recursive step re-runs the package check too. A package that covers
						// OSVC_2023 therefore licenses every year listed above.
						isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_OSVC_2023);
						if (isLicensed) break;
						isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_OSVC_2021);
						if (isLicensed) break;
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.CSSZ_OSVC_2020);
							string protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// OSVC_2021 accepts a 2023 license before testing its own bit.
					case MessageType.CSSZ_OSVC_2021:
						isLicensed = IsOnlyModuleLicensed(partner, MessageType.CSSZ_OSVC_2023);
						if (isLicensed) break;
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_OSVC_2021);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// OSVC_2023 is the end of the chain and does not recurse.
					case MessageType.CSSZ_OSVC_2023:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_OSVC_2023);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// Both DZDPN types try the V2 module first and then the DZDPN20 module. Unlike
					// the HZUPN case, neither type stops after the first test.
					case MessageType.CSSZ_DZDPN20:
					case MessageType.CSSZ_DZDPN20V2:
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.CSSZ_DZDPN20V2);
							string protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
							if (isLicensed) break;
							isLicensed = IsModuleActivated((uint)GetBrireDex4Module(MessageType.CSSZ_DZDPN20), protectCode);
						}
						break;

					case MessageType.CSSZ_DZNP25:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_DZNP25);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// The user certificate uses the second BrireDex generation and its code.
					case MessageType.CSSZ_USRCERT:
						{
							BrireDex2Module module = GetBrireDex2Module(MessageType.CSSZ_USRCERT);
							string protectCode = c_BrireDex2SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.CSSZ_VPDPP_2024:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.CSSZ_VPDPP_2024);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// All four MPSV types share one BrireDex5 module, so one bit licenses the
					// whole group.
					case MessageType.MPSV_JMHZ25:
					case MessageType.MPSV_DZMH25:
					case MessageType.MPSV_REGZELDOPL:
					case MessageType.MPSV_REGZEC:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.MPSV_JMHZ25);
							string protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;
				}
				// PVS partners always return here, so the Mf and ZPMVCR branches below never run
				// for them.
				return isLicensed;
			}
			// The Mf partner has no partner-wide license. Each form maps to the newest module that
			// covers it, so several older versions share one bit.
			if (partner == Partner.Mf)
			{
				// protectCode is reassigned in every case before it is used, so its initial value
				// never reaches IsModuleActivated.
				string protectCode = string.Empty;
				switch (messageType)
				{
					// Both DSLDP1 versions are licensed only by the 2015 module of the third
					// generation.
					case MessageType.MF_DSLDP1_2010:
					case MessageType.MF_DSLDP1_2015:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_DSLDP1_2015);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// DPFDP4 stays on the first BrireDex generation and its code.
					case MessageType.MF_DPFDP4:
						{
							BrireDexModule module = GetBrireDexModule(MessageType.MF_DPFDP4);
							protectCode = c_BrireDexSecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DPPDP7:
					case MessageType.MF_DPPDP7_2014:
					case MessageType.MF_DPPDP7_2015:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_DPPDP7_2015);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// All four DPSVD2 versions collapse onto the 2017 module.
					case MessageType.MF_DPSVD2:
					case MessageType.MF_DPSVD2_2014:
					case MessageType.MF_DPSVD2_2015:
					case MessageType.MF_DPSVD2_2017:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_DPSVD2_2017);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DPZVD6:
					case MessageType.MF_DPZVD6_2014:
					case MessageType.MF_DPZVD6_2015:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_DPZVD6_2015);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// The DNEDP5 module is tried first for all three types. DNEDP5 stops there.
					// The two older forms may also pass through the BrireDex3 DNEDP4_2015 module
					// under the BrireDex3 code.
					case MessageType.MF_DNEDP4:
					case MessageType.MF_DNEDP4_2015:
					case MessageType.MF_DNEDP5:
						{
							BrireDex5Module module = GetBrireDex5Module(MessageType.MF_DNEDP5);
							protectCode = m_BrireDex5SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
							if (isLicensed || messageType == MessageType.MF_DNEDP5) break;
							BrireDex3Module module3 = GetBrireDex3Module(MessageType.MF_DNEDP4_2015);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module3, protectCode);
						}
						break;

					// DPHDP3, DPHEVD and the four IRSR forms below each test their own
					// first-generation bit under the first BrireDex code.
					case MessageType.MF_DPHDP3:
						{
							BrireDexModule module = GetBrireDexModule(messageType);
							protectCode = c_BrireDexSecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DPHEVD:
						{
							BrireDexModule module = GetBrireDexModule(MessageType.MF_DPHEVD);
							protectCode = c_BrireDexSecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_IRSRFO:
						{
							BrireDexModule module = GetBrireDexModule(MessageType.MF_IRSRFO);
							protectCode = c_BrireDexSecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_IRSRPH:
						{
							BrireDexModule module = GetBrireDexModule(MessageType.MF_IRSRPH);
							protectCode = c_BrireDexSecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_IRSRPO:
						{
							BrireDexModule module = GetBrireDexModule(MessageType.MF_IRSRPO);
							protectCode = c_BrireDexSecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_IRSRPP:
						{
							BrireDexModule module = GetBrireDexModule(MessageType.MF_IRSRPP);
							protectCode = c_BrireDexSecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// The PDSHL1, PDSNA1 and PDSVD1 groups map all their versions onto the 2015
					// module. The 2014 mappings in GetBrireDex2Module are not used for them.
					case MessageType.MF_PDSHL1:
					case MessageType.MF_PDSHL1_2014:
					case MessageType.MF_PDSHL1_2015:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_PDSHL1_2015);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_PDSNA1:
					case MessageType.MF_PDSNA1_2014:
					case MessageType.MF_PDSNA1_2015:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_PDSNA1_2015);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_PDSVD1:
					case MessageType.MF_PDSVD1_2015:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_PDSVD1_2015);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// The CRSR forms and DNEDP4_2014 are checked against second-generation bits
					// with the BrireDex2 code.
					case MessageType.MF_CRSRPS:
						{
							BrireDex2Module module = GetBrireDex2Module(MessageType.MF_CRSRPS);
							protectCode = c_BrireDex2SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_CRSRSS:
						{
							BrireDex2Module module = GetBrireDex2Module(MessageType.MF_CRSRSS);
							protectCode = c_BrireDex2SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DNEDP4_2014:
						{
							BrireDex2Module module = GetBrireDex2Module(MessageType.MF_DNEDP4_2014);
							protectCode = c_BrireDex2SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DPHKH1:
					case MessageType.MF_DPHKH1_2017:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_DPHKH1_2017);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_FATHLA:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_FATHLA);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_IRSPH1:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_IRSPH1);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// Both DPFDP5 types use the 2019 BrireDex4 module, not the DPFDP5 mapping of
					// the third generation.
					case MessageType.MF_DPFDP5:
					case MessageType.MF_DPFDP5_2019:
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.MF_DPFDP5_2019);
							protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DPFZC1:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_DPFZC1);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// The three DPPDP8 versions share the 2021 module.
					case MessageType.MF_DPPDP8:
					case MessageType.MF_DPPDP8_2019:
					case MessageType.MF_DPPDP8_2021:
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.MF_DPPDP8_2021);
							protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DPSHL1:
						{
							BrireDex3Module module = GetBrireDex3Module(MessageType.MF_DPSHL1);
							protectCode = m_BrireDex3SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					// The remaining forms each have a single BrireDex4 bit and no fallback.
					case MessageType.MF_DPPDP9:
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.MF_DPPDP9);
							protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DPFOPR:
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.MF_DPFOPR);
							protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DPSZD1:
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.MF_DPSZD1);
							protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;

					case MessageType.MF_DSLDP2:
						{
							BrireDex4Module module = GetBrireDex4Module(MessageType.MF_DSLDP2);
							protectCode = m_BrireDex4SecurityCode;
							isLicensed = IsModuleActivated((uint)module, protectCode);
						}
						break;
				}
				// Mf message types without a case return false, since no other branch handles Mf.
				return isLicensed;
			}
			// This is reached only by partners that are neither in the PVS set nor Mf. Such a
			// partner that is not ZPMVCR keeps the value set earlier, or false.
			if (partner == Partner.ZPMVCR)
			{
				isLicensed = IsPZPMVCR();
			}
			return isLicensed;
		}

		/// <summary>
		/// Determines whether is PVZP or not.
		/// </summary>
		/// <returns>
		///   <c>true</c> if is PVZP; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsPVZP()
		{
			// Partner-wide licenses are single BrireDex4 bits, independent of the message type.
			return IsModuleActivated((uint)BrireDex4Module.PVZP_B2B_Vzp, m_BrireDex4SecurityCode);
		}

		/// <summary>
		/// Determines whether is PZP or not.
		/// </summary>
		/// <returns>
		///   <c>true</c> if is PZP; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsPZP()
		{
			return IsModuleActivated((uint)BrireDex4Module.PZP_Portal_ZP, m_BrireDex4SecurityCode);
		}

		/// <summary>
		/// Determines whether is PZPMVCR or not.
		/// </summary>
		/// <returns>
		///   <c>true</c> if is PZPMVCR; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsPZPMVCR()
		{
			return IsModuleActivated((uint)BrireDex4Module.PZP_MV_ZP, m_BrireDex4SecurityCode);
		}

		/// <summary>
		/// Determines whether is Balicek Basic or not.
		/// </summary>
		/// <returns>
		///   <c>true</c> if is Balicek Basic; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsBBasic()
		{
			// The package tiers are separate bits, and holding Pro does not set the Basic bit.
			// That is why callers combine the tier tests with OR.
			return IsModuleActivated((uint)BrireDex4Module.BALICEK_Zakladny, m_BrireDex4SecurityCode);
		}

		/// <summary>
		/// Determines whether is Balicek Standard or not.
		/// </summary>
		/// <returns>
		///   <c>true</c> if is Balicek Standard; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsBStandard()
		{
			return IsModuleActivated((uint)BrireDex4Module.BALICEK_Standard, m_BrireDex4SecurityCode);
		}

		/// <summary>
		/// Determines whether is Balicek Pro or not.
		/// </summary>
		/// <returns>
		///   <c>true</c> if is Balicek Pro; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsBPro()
		{
			return IsModuleActivated((uint)BrireDex4Module.BALICEK_Pro, m_BrireDex4SecurityCode);
		}

		/// <summary>
		/// Determines whether specified module is activated.
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <param name="securityCode">The license code.</param>
		/// <returns>
		///   <c>true</c> if the specified module is activated; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsModuleActivated(uint messageType, string securityCode)
		{
			// licenseData does not accumulate: each key pair's result replaces the previous one.
			uint licenseData = 0;

			// When the custom decryptor is available, its answer is final and the configured key
			// pairs are never read, even if its bit test fails. The messageType parameter is a
			// module bit mask, not a MessageType value.
			if (TryDecryptLicenseDataAlternative(messageType, securityCode, out licenseData))
				return (licenseData & messageType) != 0;

			// AppContext.Current must be set up before any license check, because it supplies the
			// key pairs from the application settings.
			LicenseConfig licenseConfig = AppContext.Current.AppSettings.LicenseConfig;

			// The loop stops at the first pair whose decrypted data has the bit. Example with mask
			// 0x4: a first pair yielding 0x3 gives 0x3 & 0x4 = 0, so the loop moves on. A second
			// pair yielding 0x6 gives 0x4, so the loop ends and the method returns true. A zero
			// mask can never pass.
			for (int i = 0; i < licenseConfig.KeyPairs.Count && (licenseData & messageType) == 0; ++i)
			{
				// A pair that fails to decode or decrypt is skipped silently. licenseData keeps
				// the previous pair's value, which at that point already lacked the bit.
				try
				{
                    // Both keys are stored as Base32 text in the settings and are decoded to bytes
                    // first.
                    byte[] licenceKey = Base32Transform.FromBase32(((LicenseConfig.KeyPair)licenseConfig.KeyPairs[i]).LicenceKey);
                    byte[] productKey = Base32Transform.FromBase32(((LicenseConfig.KeyPair)licenseConfig.KeyPairs[i]).ProductKey);

                    // The decryption also takes the hardware key generated on this machine and the
                    // security code of the product generation being tested.
                    licenseData = LicenčníKlíč.DekryptujLicenčníData(licenceKey, productKey,
						HWKlíč.Generuj(), securityCode);
                }
				catch (Exception)
				{
				}
			}
			// With no key pairs, or with none whose data carries the bit, the result is false.
			return (licenseData & messageType) != 0;
		}

		/// <summary>
		/// Determines whether specified DateTime is if is expired or not.
		/// </summary>
		/// <param name="dt">The DateTime to check.</param>
		/// <returns>
		///   <c>true</c> if the specified DateTime is expired; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsSystemExpired(DateTime dt)
		{
			// Whole dates are compared, so the expiration day itself still counts as valid; only a
			// later day is expired.
			return dt.Date > s_expirationDate.Date;
		}

		/// <summary>
		/// Determines whether instance is system licensed or not by Date.
		/// </summary>
		/// <returns>
		///   <c>true</c> if instance is system licensed by Date; otherwise, <c>false</c>.
		/// </returns>
		private static bool IsSystemLicensedByDate()
		{
			// A local clock that is already past the expiration date fails at once, without asking
			// the server.
			if (IsSystemExpired(DateTime.Now))
			{
				return false;
			}
			try
			{
				// Once a query succeeds, the encrypted server date is kept for the life of the
				// process, and later calls never refresh it.
				if (m_serverDateEncStr == null)
				{
					// Queries are throttled to one per 60-second window. m_lastServiceQuery is set
					// before the service call, so a failing service is not retried sooner.
					// Example: a failed query at 10:00:00 leaves the string null. A call at
					// 10:00:30 skips the query, and a call at 10:01:01 queries again.
					if (DateTime.Now > m_lastServiceQuery + m_lastServiceQuerySlide)
					{
						LogManager.DebugFormat("LicenseManager.DateService: Query service. Last query: {0}",
							m_lastServiceQuery);
						m_lastServiceQuery = DateTime.Now;
						using (Ws.Nzs.DateService.DateService svcDate = new BrireDex.Business.Ws.Nzs.DateService.DateService())
						{
							ConnectionSettings connectionSettings = AppContext.Current.AppSettings.ConnectionSettings;

							// The proxy follows the application's connection settings. Any other
							// connection type keeps the service client's default proxy.
							switch (connectionSettings.ConnectionType)
							{
								case ConnectionType.NoProxy:
									// NoProxy clears the proxy so that the service is called
									// directly.
									svcDate.Proxy = null;
									break;

								case ConnectionType.IESettings:
									svcDate.Proxy = WebRequest.DefaultWebProxy;
									break;

								case ConnectionType.CustomSettings:
									// A custom proxy is built from the same connection settings.
									svcDate.Proxy = ConnectionSettings.GetWebProxy(connectionSettings);
									break;
							}
							m_serverDateEncStr = svcDate.GetUtcDateEnc();
						}
					}
					else
					{
						// A throttled call still continues below with whatever string is cached,
						// which may be null.
						LogManager.DebugFormat("LicenseManager.DateService: Do not query service. Last query: {0}",
							m_lastServiceQuery);
					}
				}

				// The server's reply is decrypted with the key from Consts.GetKeyNzs.
				string returnDate = m_serverDateEncStr.Decrypt(Consts.GetKeyNzs());

				// A valid reply starts with the base string; any other text counts as unlicensed.
				// The base string is removed, the rest is parsed with the invariant culture, and
				// the result is judged by the same expiration rule as the local clock.
				if (returnDate.StartsWith(m_baseString))
				{
					return (!IsSystemExpired(DateTime.Parse(returnDate.Replace(m_baseString, string.Empty),
							CultureInfo.InvariantCulture)));
				}

				return false;
			}
			catch (Exception ex)
			{
				// Network, decryption and parse failures all end here and deny the license instead
				// of throwing.
				LogManager.Error("LicenseManager.DateService: Application cannot evaluate license.", ex);
				return false;
			}
		}

		#region Singleton
		/// <summary>
		/// Guards the one-time load of the custom decryptor and every call into it.
		/// </summary>
		private static readonly object s_lock = new Object();
		/// <summary>
		/// Set before the load attempt, so a missing file or a failed load is never retried in this
		/// process.
		/// </summary>
		private static bool s_customDecryptDataLoaded = false;
		/// <summary>
		/// Null when the assembly is absent, failed to load or validate, or threw during a
		/// decryption. IsModuleActivated then falls back to the configured key pairs.
		/// </summary>
		private static ICustomDecryptLicenseData2 s_customDecryptData = null;

		/// <summary>
		/// Returns true only when the custom decryptor exists and decrypted without throwing;
		/// licenseData then holds its raw bits. The out value is 0 on every false return.
		/// </summary>
		private static bool TryDecryptLicenseDataAlternative(uint messageType, string securityCode, out uint licenseData)
		{
			lock (s_lock)
			{
				licenseData = 0;
				try
				{
					if (!s_customDecryptDataLoaded)
					{
						LogManager.DebugFormat(
							"BrireDex.Business.Utility.LicenseManager.TryDecryptLicenseDataAlternative - Loading CustomDecryptData code.");
						s_customDecryptDataLoaded = true;

						Assembly mainAssembly = Assembly.GetExecutingAssembly();

						// The custom assembly must sit in the same folder as this assembly, under
						// a fixed file name.
						string fileName = Path.Combine(Path.GetDirectoryName(mainAssembly.Location), "ZallaDor.Framework.eSojka.Custom2.dll");

						if (File.Exists(fileName))
						{
							LogManager.DebugFormat(
								"BrireDex.Business.Utility.LicenseManager.TryDecryptLicenseDataAlternative - Found file '{0}'.", fileName);

							// The assembly's identity is read from the file and then loaded into
							// the current application domain.
							AssemblyName assemblyName = AssemblyName.GetAssemblyName(fileName);
							Assembly assembly = AppDomain.CurrentDomain.Load(assemblyName);
							// The loaded assembly must carry the same public key as this one.
							// Otherwise the exception reaches the catch below, the decryptor stays
							// null, and only the key pairs are used.
							ValidatePublicKey(mainAssembly, assembly);

							// CreateInstance returns null when the type is not found, which leaves
							// the decryptor null. A type that does not implement
							// ICustomDecryptLicenseData2 throws on the cast instead.
							s_customDecryptData = (ICustomDecryptLicenseData2)assembly.CreateInstance(
								"ZallaDor.Framework.eSojka.Custom.CustomDecryptLicenseData2");
						}
						else
						{
							LogManager.DebugFormat(
								"BrireDex.Business.Utility.LicenseManager.TryDecryptLicenseDataAlternative - File '{0}' not found.", fileName);
						}
					}

					// On every call after the first, a null here means the custom path is off.
					if (s_customDecryptData == null)
					{
						return false;
					}

					// The decryptor receives only the security code and a null second argument.
					// The caller decides which bit to test in the returned data.
					licenseData = s_customDecryptData.DecryptLicenseData(securityCode, null);
					return true;
				}
				catch (Exception ex)
				{
					LogManager.Error("BrireDex.Business.Utility.LicenseManager.TryDecryptLicenseDataAlternative.", ex);
					// Clearing the instance after any failure turns the custom path off for the
					// rest of the process, because the loaded flag stays set.
					s_customDecryptData = null;
					return false;
				}
			}
		}

		/// <summary>
		/// Passes when both assemblies are unsigned or when both carry byte-identical public keys.
		/// Any other combination throws ApplicationException, which
		/// TryDecryptLicenseDataAlternative catches and logs.
		/// </summary>
		private static void ValidatePublicKey(Assembly testAssembly, Assembly customAssembly)
		{
			byte[] customPublicKey = customAssembly.GetName().GetPublicKey();
			byte[] testPublicKey = testAssembly.GetName().GetPublicKey();

			if ((testPublicKey == null && customPublicKey == null) ||
			    (testPublicKey.Length == customPublicKey.Length && customPublicKey.SequenceEqual(testPublicKey)))
			{
				return;
			}

			throw new ApplicationException("Tamper attempt detected!");
		}
		#endregion

		#endregion

		#region Private Static Methods
		/// <summary>
		/// Gets the port link module that belongs to message type.
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>The port link module that belongs to message type.</returns>
		private static PortLinkModule GetPortLinkModule(MessageType messageType)
		{
			// Maps message types to PortLink modules, and any unmapped type gives Unknown.
			// IsOnlyModuleLicensed calls this only for CSSZ_ELDP09 and CSSZ_ONZ. CSSZ_OSVC and
			// CSSZ_OSVC_2009 share one module.
			switch (messageType)
			{
				case MessageType.CSSZ_ELDP09:
					return PortLinkModule.CSSZ_ELDP09;

				case MessageType.CSSZ_OSVC:
				case MessageType.CSSZ_OSVC_2009:
					return PortLinkModule.CSSZ_OSVC_2009;

				case MessageType.CSSZ_ONZ:
					return PortLinkModule.CSSZ_ONZ;

				case MessageType.CSSZ_POS09:
					return PortLinkModule.CSSZ_POSTP09;

				case MessageType.CSSZ_PVPOJ10:
					return PortLinkModule.CSSZ_PVPOJ10;

				case MessageType.CSSZ_NEMPRI10:
					return PortLinkModule.CSSZ_NEMPRI10;

				case MessageType.MF_DADPIS:
					return PortLinkModule.MF_DS_EDP_DAD;

				case MessageType.MF_RHLOZN:
					return PortLinkModule.MF_DS_EDP_RHL;

				case MessageType.MF_DPZVD5:
					return PortLinkModule.MF_DS_EDP_DPZVD5;

				case MessageType.MF_DPHZVD:
					return PortLinkModule.MF_DS_EDP_DPHZVD;

				case MessageType.MF_DPHSHV:
					return PortLinkModule.MF_DS_EDP_DPHS;

				case MessageType.MF_DPHDP2:
					return PortLinkModule.MF_DS_EDP_DPH09;

				case MessageType.MF_DPPDP6:
					return PortLinkModule.MF_DS_EDP_DPPDP6;

				case MessageType.MF_DPZDB1:
					return PortLinkModule.MF_DS_EDP_DPZDB1;

				case MessageType.MF_DPZMB1:
					return PortLinkModule.MF_DS_EDP_DPZMB1;

				case MessageType.MF_DSLDP1:
					return PortLinkModule.MF_DS_EDP_DSL;

				case MessageType.MF_DNEDP3:
					return PortLinkModule.MF_DS_EDP_DNE;

				case MessageType.MF_DPSVD1:
					return PortLinkModule.MF_DS_EDP_DPSVD1;

				case MessageType.CS_INSTAT:
					return PortLinkModule.CS_INSTAT;

				default:
					return PortLinkModule.Unknown;
			}
		}

		/// <summary>
		/// Gets the briredex module for selected message type.
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>The briredex module for selected message type.</returns>
		private static BrireDexModule GetBrireDexModule(MessageType messageType)
		{

			// Maps message types to first-generation modules, and any unmapped type gives Unknown.
			// IsOnlyModuleLicensed calls this for ELDP09, ONZ, DPFDP4, DPHDP3, DPHEVD and the four
			// IRSR forms.
			switch (messageType)
			{
				case MessageType.CSSZ_PVPOJ11:
					return BrireDexModule.CSSZ_PVPOJ11;

				case MessageType.CSSZ_PVPOJ12:
					return BrireDexModule.CSSZ_PVPOJ12;

				case MessageType.CSSZ_OSVC_2010:
					return BrireDexModule.CSSZ_OSVC_2010;

				case MessageType.CSSZ_OSVC_2011:
					return BrireDexModule.CSSZ_OSVC_2011;

				case MessageType.CSSZ_NEMPRI10:
					return BrireDexModule.CSSZ_NEMPRI10;

				case MessageType.CSSZ_ELDP09:
					return BrireDexModule.CSSZ_ELDP09;

				case MessageType.CSSZ_ONZ:
					return BrireDexModule.CSSZ_ONZ;

				case MessageType.MF_DSLDP1_2010:
					return BrireDexModule.MF_DSLDP1_2010;

				case MessageType.MF_DNEDP4:
					return BrireDexModule.MF_DNEDP4;

				case MessageType.MF_DPFDP4:
					return BrireDexModule.MF_DPFDP4;

				case MessageType.MF_DPPDP7:
					return BrireDexModule.MF_DPPDP7;

				case MessageType.MF_DPSVD2:
					return BrireDexModule.MF_DPSVD2;

				case MessageType.MF_DPZVD6:
					return BrireDexModule.MF_DPZVD6;

				case MessageType.MF_DPHDP3:
					return BrireDexModule.MF_DPHDP3;

				case MessageType.MF_DPHEVD:
					return BrireDexModule.MF_DPHEVD;

				case MessageType.MF_IRSRFO:
					return BrireDexModule.MF_IRSRFO;

				case MessageType.MF_IRSRPH:
					return BrireDexModule.MF_IRSRPH;

				case MessageType.MF_IRSRPO:
					return BrireDexModule.MF_IRSRPO;

				case MessageType.MF_IRSRPP:
					return BrireDexModule.MF_IRSRPP;

				case MessageType.ZP_HOZ:
					return BrireDexModule.ZP_HOZ;

				case MessageType.ZP_PPPZ:
					return BrireDexModule.ZP_PPPZ;

				case MessageType.ZP_VYU:
					return BrireDexModule.ZP_VYU;

				case MessageType.ZP_EHIC:
					return BrireDexModule.ZP_EHIC;

				case MessageType.ZP_STAP:
					return BrireDexModule.ZP_STAP;

				case MessageType.ZP_STAS:
					return BrireDexModule.ZP_STAS;

                case MessageType.VZP_OPZ:
                    return BrireDexModule.VZP_OPZ;

				case MessageType.VZP_OZEZ:
					return BrireDexModule.VZP_OZEZ;

				case MessageType.VZP_PPZ:
					return BrireDexModule.VZP_PPZ;

				case MessageType.VZP_UOZ:
					return BrireDexModule.VZP_UOZ;

				case MessageType.VZP_VYZ:
					return BrireDexModule.VZP_VYZ;

				default:
					return BrireDexModule.Unknown;
			}
		}

		/// <summary>
		/// Gets the briredex module2 for message type.
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>The briredex module2 for message type.</returns>
		private static BrireDex2Module GetBrireDex2Module(MessageType messageType)
		{
			// Maps message types to second-generation modules. IsOnlyModuleLicensed reaches it
			// only for USRCERT, CRSRPS, CRSRSS and DNEDP4_2014.
			switch (messageType)
			{
				case MessageType.CSSZ_USRCERT:
					return BrireDex2Module.CSSZ_USRCERT;

				case MessageType.CSSZ_PVPOJ13:
					return BrireDex2Module.CSSZ_PVPOJ13;

				case MessageType.CSSZ_PVPOJ14:
					return BrireDex2Module.CSSZ_PVPOJ13;

				case MessageType.CSSZ_PVPOJ15:
					return BrireDex2Module.CSSZ_PVPOJ15;

				case MessageType.CSSZ_OSVC_2012:
					return BrireDex2Module.CSSZ_OSVC_2012;

				case MessageType.CSSZ_OSVC_2013:
					return BrireDex2Module.CSSZ_OSVC_2013;

				case MessageType.CSSZ_OSVC_2014:
					return BrireDex2Module.CSSZ_OSVC_2014;

				case MessageType.CSSZ_NEMPRI15:
					return BrireDex2Module.CSSZ_NEMPRI15;

				case MessageType.MF_PDSHL1:
					return BrireDex2Module.MF_PDSHL1;

				case MessageType.MF_PDSNA1:
					return BrireDex2Module.MF_PDSNA1;

				case MessageType.MF_PDSVD1:
					return BrireDex2Module.MF_PDSVD1;

				case MessageType.MF_CRSRPS:
					return BrireDex2Module.MF_CRSRPS;

				case MessageType.MF_CRSRSS:
					return BrireDex2Module.MF_CRSRSS;

				case MessageType.MF_DNEDP4_2014:
					return BrireDex2Module.MF_DNEDP4_2014;

				case MessageType.MF_DPPDP7_2014:
					return BrireDex2Module.MF_DPPDP7_2014;

				case MessageType.MF_PDSHL1_2014:
					return BrireDex2Module.MF_PDSHL1_20141;

				case MessageType.MF_PDSNA1_2014:
					return BrireDex2Module.MF_PDSNA1_2014;

				case MessageType.MF_DPSVD2_2014:
					return BrireDex2Module.MF_DPSVD2_2014;

				case MessageType.MF_DPZVD6_2014:
					return BrireDex2Module.MF_DPZVD6_2014;

				default:
					return BrireDex2Module.Unknown;
			}
		}

		/// <summary>
		/// Gets the briredex module3 for message type.
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>The briredex module3 for message type.</returns>
		private static BrireDex3Module GetBrireDex3Module(MessageType messageType)
		{
			// Maps message types to third-generation modules. The checks above usually pass the
			// newest type of a group, for example MF_DPSVD2_2017 for all four DPSVD2 versions.
			switch (messageType)
			{
				case MessageType.CSSZ_OSVC_2015:
					return BrireDex3Module.CSSZ_OSVC_2015;

				case MessageType.CSSZ_OSVC_2016:
					return BrireDex3Module.CSSZ_OSVC_2016;

				case MessageType.CSSZ_PVPOJ16:
					return BrireDex3Module.CSSZ_PVPOJ16;

				case MessageType.CSSZ_NEMPRI16:
					return BrireDex3Module.CSSZ_NEMPRI16;

				case MessageType.MF_DPHKH1:
					return BrireDex3Module.MF_DPHKH1;

				case MessageType.MF_FATHLA:
					return BrireDex3Module.MF_FATHLA;

				case MessageType.MF_IRSPH1:
					return BrireDex3Module.MF_IRSPH1;

				case MessageType.MF_DNEDP4_2015:
					return BrireDex3Module.MF_DNEDP4_2015;

				case MessageType.MF_DPPDP7_2015:
					return BrireDex3Module.MF_DPPDP7_2015;

				case MessageType.MF_PDSHL1_2015:
					return BrireDex3Module.MF_PDSHL1_2015;

				case MessageType.MF_PDSNA1_2015:
					return BrireDex3Module.MF_PDSNA1_2015;

				case MessageType.MF_DPSVD2_2015:
					return BrireDex3Module.MF_DPSVD2_2015;

				case MessageType.MF_DPZVD6_2015:
					return BrireDex3Module.MF_DPZVD6_2015;

				case MessageType.MF_DSLDP1_2015:
					return BrireDex3Module.MF_DSLDP1_2015;

				case MessageType.MF_PDSVD1_2015:
					return BrireDex3Module.MF_PDSVD1_2015;

				case MessageType.MF_DPFDP5:
					return BrireDex3Module.MF_DPFDP5;

				case MessageType.MF_DPFZC1:
					return BrireDex3Module.MF_DPFZC1;

				case MessageType.MF_DPPDP8:
					return BrireDex3Module.MF_DPPDP8;

				case MessageType.MF_DPHKH1_2017:
					return BrireDex3Module.MF_DPHKH1_2017;

				case MessageType.MF_DPSVD2_2017:
					return BrireDex3Module.MF_DPSVD2_2017;

				case MessageType.MF_DPSHL1:
					return BrireDex3Module.MF_DPSHL1;

                case MessageType.VZP_OPZ_2016:
                    return BrireDex3Module.VZP_OPZ_2016;

                case MessageType.VZP_OZEZ_2016:
                    return BrireDex3Module.VZP_OZEZ_2016;

                case MessageType.VZP_PPZ_2016:
                    return BrireDex3Module.VZP_PPZ_2016;

                case MessageType.VZP_UOZ_2016:
                    return BrireDex3Module.VZP_UOZ_2016;

                case MessageType.VZP_VYZ_2016:
                    return BrireDex3Module.VZP_VYZ_2016;

                case MessageType.ZPMVCR_HOZ:
                    return BrireDex3Module.ZPMVCR_HOZ;

				case MessageType.ZPMVCR_PPZ:
					return BrireDex3Module.ZPMVCR_PPZ;

				default:
					return BrireDex3Module.Unknown;
			}
		}

		/// <summary>
		/// Gets the briredex module4 for message type.
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>Returns briredex module4 for message type.</returns>
		private static BrireDex4Module GetBrireDex4Module(MessageType messageType)
		{
			// Maps message types to fourth-generation modules. Package and partner bits such as
			// BALICEK_Pro are enum members used directly and are not produced here.
			switch (messageType)
			{
				case MessageType.CSSZ_OSVC_2017:
					return BrireDex4Module.CSSZ_OSVC_2017;

				case MessageType.CSSZ_OSVC_2018:
					return BrireDex4Module.CSSZ_OSVC_2018;

				case MessageType.CSSZ_OSVC_2020:
					return BrireDex4Module.CSSZ_OSVC_2020;

				case MessageType.CSSZ_NEMPRI17:
					return BrireDex4Module.CSSZ_NEMPRI17;

				case MessageType.CSSZ_NEMPRI18:
					return BrireDex4Module.CSSZ_NEMPRI18;

				case MessageType.CSSZ_NEMPRI20:
					return BrireDex4Module.CSSZ_NEMPRI20;

				case MessageType.CSSZ_HZUPN20:
					return BrireDex4Module.CSSZ_HZUPN20;

				case MessageType.CSSZ_HZUPN20V11:
					return BrireDex4Module.CSSZ_HZUPN20V11;

				case MessageType.CSSZ_ZZVDPN20:
					return BrireDex4Module.CSSZ_ZZVDPN20;

				case MessageType.CSSZ_DZDPN20:
					return BrireDex4Module.CSSZ_DZDPN20;

				case MessageType.CSSZ_DZDPN20V2:
					return BrireDex4Module.CSSZ_DZDPN20V2;

				case MessageType.CSSZ_PVPOJ19:
					return BrireDex4Module.CSSZ_PVPOJ19;

				case MessageType.CSSZ_PVPOJ20:
					return BrireDex4Module.CSSZ_PVPOJ20;

				case MessageType.CSSZ_PVPOJ21:
					return BrireDex4Module.CSSZ_PVPOJ21;

				case MessageType.MF_DPFDP5_2019:
					return BrireDex4Module.MF_DPFDP5_2019;

				case MessageType.MF_DPPDP8_2019:
					return BrireDex4Module.MF_DPPDP8_2019;

				case MessageType.MF_DPPDP8_2021:
					return BrireDex4Module.MF_DPPDP8_2021;

				case MessageType.MF_DPPDP9:
					return BrireDex4Module.MF_DPPDP9;

				case MessageType.MF_DSLDP2:
					return BrireDex4Module.MF_DSLDP2;

				case MessageType.MF_DPSZD1:
					return BrireDex4Module.MF_DPSZD1;

				case MessageType.MF_DPFOPR:
					return BrireDex4Module.MF_DPFOPR;

				default:
					return BrireDex4Module.Unknown;
			}
		}

		/// <summary>
		/// Gets the briredex module5 for message type.
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>Returns briredex module5 for message type.</returns>
		private static BrireDex5Module GetBrireDex5Module(MessageType messageType)
		{
			// Maps message types to fifth-generation modules, with several types sharing one
			// module. One bit covers the three original SZZ forms (CSSZ_VPO), another covers their
			// V11 forms (CSSZ_VPOV11), and one covers the four MPSV types.
			switch (messageType)
			{
				case MessageType.CSSZ_OSVC_2021:
					return BrireDex5Module.CSSZ_OSVC_2021;

				case MessageType.CSSZ_OSVC_2023:
					return BrireDex5Module.CSSZ_OSVC_2023;

				case MessageType.CSSZ_ONZ_2022:
					return BrireDex5Module.CSSZ_ONZ_2022;

				case MessageType.CSSZ_ONZ_2022V12:
					return BrireDex5Module.CSSZ_ONZ_2022V12;

				case MessageType.CSSZ_ONZ_2022V13:
					return BrireDex5Module.CSSZ_ONZ_2022V13;

				case MessageType.MF_DNEDP5:
					return BrireDex5Module.MF_DNEDP5;

				case MessageType.CSSZ_SZZVPP:
				case MessageType.CSSZ_SZZ_OSVC_VPP:
				case MessageType.CSSZ_ZOSVCP:
					return BrireDex5Module.CSSZ_VPO;

				case MessageType.CSSZ_SZZVPPV11:
				case MessageType.CSSZ_SZZ_OSVC_VPPV11:
				case MessageType.CSSZ_ZOSVCPV11:
					return BrireDex5Module.CSSZ_VPOV11;

				case MessageType.CSSZ_VPDPP_2024:
					return BrireDex5Module.CSSZ_VPDPP_2024;

				case MessageType.CSSZ_PVPOJ23:
					return BrireDex5Module.CSSZ_PVPOJ23;

				case MessageType.CSSZ_PVPOJ23V11:
					return BrireDex5Module.CSSZ_PVPOJ23V11;

				case MessageType.CSSZ_PVPOJ25:
					return BrireDex5Module.CSSZ_PVPOJ25;

				case MessageType.CSSZ_OZUSPOJ23:
					return BrireDex5Module.CSSZ_OZUSPOJ23;

				case MessageType.CSSZ_NEMPRI25:
					return BrireDex5Module.CSSZ_NEMPRI25;

				case MessageType.CSSZ_DZNP25:
					return BrireDex5Module.CSSZ_DZNP25;

				case MessageType.CSSZ_ZZVDPN25:
					return BrireDex5Module.CSSZ_ZZVDPN25;

				case MessageType.CSSZ_PSZZ24:
					return BrireDex5Module.CSSZ_PSZZ24;

				case MessageType.MPSV_JMHZ25:
				case MessageType.MPSV_DZMH25:
				case MessageType.MPSV_REGZELDOPL:
				case MessageType.MPSV_REGZEC:
					return BrireDex5Module.MPSV_JMHZ25;

				default:
					return BrireDex5Module.Unknown;
			}
		}

		#endregion
		/// <summary>
		/// Converts the message type to VZP 2016 message type.
		/// </summary>
		/// <param name="messageType">Type of the message.</param>
		/// <returns>The converted message type.</returns>
		public static MessageType ConvertToVZP2016MessageType(MessageType messageType)
		{
			// Maps each older VZP type to its 2016 form. The 2016 types map to themselves, so
			// applying this twice gives the same result, and all other types pass through
			// unchanged.
			switch (messageType)
			{
				case MessageType.VZP_OPZ:
				case MessageType.VZP_OPZ_2016:
					return MessageType.VZP_OPZ_2016;

				case MessageType.VZP_OZEZ:
				case MessageType.VZP_OZEZ_2016:
					return MessageType.VZP_OZEZ_2016;

				case MessageType.VZP_PPZ:
				case MessageType.VZP_PPZ_2016:
					return MessageType.VZP_PPZ_2016;

				case MessageType.VZP_UOZ:
				case MessageType.VZP_UOZ_2016:
					return MessageType.VZP_UOZ_2016;

				case MessageType.VZP_VYZ:
				case MessageType.VZP_VYZ_2016:
					return MessageType.VZP_VYZ_2016;

				default:
					return messageType;
			}
		}
	}
}
