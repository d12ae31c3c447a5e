/*
 * Describes a partner institution by name, numeric code and abbreviation. The static factory
 * builds a new instance for each Partner value. Partners without a numeric code get an empty Code.
 */
using System;

namespace BrireDex.Business.Model.Data
{
	public class PartnerInfo
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string Code { get; set; }
		public string Abbreviation { get; set; }

		/// <summary>
		/// Each call builds a fresh instance, so callers may change it freely. Every path assigns
		/// pi, so the result is never null.
		/// </summary>
		public static PartnerInfo GetPartnerInfo(Partner partner)
		{
			PartnerInfo pi = null;

			switch (partner)
			{
                // Unknown and any value not listed below share this branch and get empty name,
                // code and abbreviation.
                case Partner.Unknown:
                default:
                    pi = new PartnerInfo() { Name = string.Empty, Code = string.Empty, Abbreviation = string.Empty };
                    break;
                // B2B_Vzp and VZPPoint return identical data. Both map to code 111.
                case Partner.B2B_Vzp:
					pi = new PartnerInfo() { Name = "Všeobecná zdravotní pojišťovna", Code = "111", Abbreviation = "VZP" };
					break;
				case Partner.VZPPoint:
					pi = new PartnerInfo() { Name = "Všeobecná zdravotní pojišťovna", Code = "111", Abbreviation = "VZP" };
					break;
				// CSSZ and MF carry no numeric code, so Code is an empty string.
				case Partner.Cssz:
					pi = new PartnerInfo() { Name = "Česká správa sociálního zabezpečení", Code = string.Empty, Abbreviation = "CSSZ" };
					break;
                case Partner.ZPMVCR:
                    pi = new PartnerInfo() { Name = "Zdravotní pojišťovna ministerstva vnitra ČR", Code = "211", Abbreviation = "ZPMVČR" };
                    break;
				case Partner.Mf:
					pi = new PartnerInfo() { Name = "Ministerstvo financí - daňová správa", Code = string.Empty, Abbreviation = "MF" };
					break;
				case Partner.PortalZP_CPZP:
					pi = new PartnerInfo() { Name = "Česká průmyslová zdravotní pojišťovna", Code = "205", Abbreviation = "ČPZP" };
					break;
				case Partner.PortalZP_OZP:
					pi = new PartnerInfo() { Name = "Oborová zdravotní pojišťovna", Code = "207", Abbreviation = "OZP" };
					break;
				case Partner.PortalZP_RBP:
					pi = new PartnerInfo() { Name = "Revírní bratrská pokladna", Code = "213", Abbreviation = "RBP" };
					break;
				case Partner.PortalZP_ZPS:
					pi = new PartnerInfo() { Name = "Zaměstnanecká pojišťovna ŠKODA", Code = "209", Abbreviation = "ZPS" };
					break;
				case Partner.PortalZP_VOZP:
					pi = new PartnerInfo() { Name = "Vojenská zdravotní pojišťovna", Code = "201", Abbreviation = "VoZP" };
					break;
				case Partner.PortalZP_PZP:
					// PZP uses code 000.
					pi = new PartnerInfo() { Name = "Portál zdravotních pojišťoven", Code = "000", Abbreviation = "PZP"};
					break;
			}

			return pi;
		}

	}
}
