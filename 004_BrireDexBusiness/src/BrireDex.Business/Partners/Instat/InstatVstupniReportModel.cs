/*
 * Declares choices of certificate store location and certificate store name as two enums, numbered
 * by declaration order from zero.
 */
namespace BrireDex.Business.Partners.Instat
{
    public enum InstatCertificateStoreLocation { Current_User, Local_Machine }
    public enum InstatCertificateStoreName { Personal, Other, IntermediateCACertificates, Trusted_Root_Certification_Authorities }
}
