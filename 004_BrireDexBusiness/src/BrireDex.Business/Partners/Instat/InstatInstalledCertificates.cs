/*
 * Lists the certificates of one Windows store as a sorted map from issuer-and-serial unique id to
 * a readable subject label, built once in the constructor. The constructor maps the Instat enums
 * to a store. Fill then reads the store through GetCertificates, optionally keeps only
 * certificates passing Verify(), and adds each new id with the label produced by
 * FormatSubjectName. The added certificates are also kept in certList in store order, which can
 * differ from the key order of the sorted list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
namespace BrireDex.Business.Partners.Instat
    {
    public class InstatInstalledCertificates : System.Collections.SortedList
        {
        /// <summary>
        /// Holds the same certificates as the list entries but in the order they were read, not
        /// sorted by key, so index positions in the two do not line up.
        /// </summary>
        X509Certificate2Collection certList = new X509Certificate2Collection();

        StoreName storeName;
        StoreLocation storeLocation;

        //------------------------------------------------------------------------------------------------------
        /// <summary>
        /// This is a constructor. It fills all installed certificates from the specified location and store.
        /// </summary>
        /// <param name="certLocation"></param>
        /// <param name="certStore"></param>
        public InstatInstalledCertificates(InstatCertificateStoreLocation certLocation, InstatCertificateStoreName certStore, bool validCertificateOnly)
            {
            if (certLocation == InstatCertificateStoreLocation.Current_User)
                {
                storeLocation = StoreLocation.CurrentUser;
                }
            else if (certLocation == InstatCertificateStoreLocation.Local_Machine)
                {
                storeLocation = StoreLocation.LocalMachine;
                }
            else
                {
                // An unhandled enum value aborts construction before any store is read.
                throw new InstatCertificateException("Inicializováno neplatné úložiště certifikátů: " + certLocation.ToString());
                }

            if (certStore == InstatCertificateStoreName.Personal)
                {
                storeName = StoreName.My;
                }
            else if (certStore == InstatCertificateStoreName.Trusted_Root_Certification_Authorities)
                {
                storeName = StoreName.Root;
                }
            else if (certStore == InstatCertificateStoreName.Other)
                {
                storeName = StoreName.AddressBook;
                }
            else if (certStore == InstatCertificateStoreName.IntermediateCACertificates)
                {
                storeName = StoreName.CertificateAuthority;
                }
            else
                {
                throw new InstatCertificateException("Inicializováno neplatné úložiště certifikátů: " + certStore.ToString());
                }

            // Runs only here, so a later change to the store is not reflected.
            Fill(validCertificateOnly);
            }

        //------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Finalizator.
        /// </summary>
        ~InstatInstalledCertificates()
            {
            GC.Collect();
            }

        /// <summary>
        /// Builds a label from the O, CN and E parts of a subject name, joined by
        /// space-hyphen-space in that order; for E=x, CN=y, O=z it returns z - y - x.
        /// </summary>
        private string FormatSubjectName(string subjectName)
            {
            string companyTitle = "";
            string confirmingPerson = "";
            string confirmingPersonEmail = "";

            string[] subjectItems = subjectName.Split(',');
            if (subjectItems.Length == 0)
                {
                return null;
                }
            foreach (string subjectItem in subjectItems)
                {
                // Keys are trimmed and upper-cased, but values are kept as split, so only text up
                // to a second = survives and spaces after = remain.
                string[] nameValuePair = subjectItem.Split('=');
                if (nameValuePair.Length >= 2)
                    {
                    if (nameValuePair[0].Trim().ToUpper() == "O")
                        {
                        companyTitle = nameValuePair[1];
                        }
                    else if (nameValuePair[0].Trim().ToUpper() == "CN")
                        {
                        confirmingPerson = nameValuePair[1];
                        }
                    else if (nameValuePair[0].Trim().ToUpper() == "E")
                        {
                        confirmingPersonEmail = nameValuePair[1];
                        }
                    }
                }
            companyTitle = companyTitle.Replace("\"", "");
            confirmingPerson = confirmingPerson.Replace("\"", "");
            confirmingPersonEmail = confirmingPersonEmail.Replace("\"", "");

            // A subject with none of the three parts is returned unchanged.
            if (companyTitle.Length == 0 && confirmingPerson.Length == 0 && confirmingPersonEmail.Length == 0)
                {
                return subjectName;
                }

            string formattedSubjectName = "";
            // Company and person are joined only when both are present. The email is appended only
            // when something precedes it, so a subject with just an E part ends up as an empty
            // string.
            formattedSubjectName += companyTitle + ((companyTitle.Length > 0 && confirmingPerson.Length > 0) ? " - " + confirmingPerson : confirmingPerson);
            formattedSubjectName += ((formattedSubjectName.Length > 0 && confirmingPersonEmail.Length > 0) ? " - " + confirmingPersonEmail : "");
            // Any ~~~ sequence inside the values is also rendered as the separator.
            return formattedSubjectName.Replace("~~~", " - ");
            }

        //------------------------------------------------------------------------------------------------------
        /// <summary>
        /// This function returns the certificates from the specified Windows certificate store.
        /// </summary>
        X509Certificate2Collection GetCertificates()
            {
            try
                {
                X509Store store = new X509Store(this.storeName, this.storeLocation);
                store.Open(OpenFlags.MaxAllowed | OpenFlags.OpenExistingOnly);
                // The store is opened afresh each time, and OpenExistingOnly means a missing store
                // yields null rather than being created.
                return store.Certificates;
                }
            catch (System.IO.FileNotFoundException)
                {
                return null;
                }
            catch (CryptographicException)
                {
                return null;
                }
            }

        //------------------------------------------------------------------------------------------------------
        /// <summary>
        /// This function fills certificates from the specified certificate store in to “this” SortedList.
        /// </summary>
        void Fill(Boolean validCertificateOnly)
            {
            // Both collections are emptied first so a repeated fill does not keep stale entries.
            Clear();
            certList.Clear();

            X509Certificate2Collection init_certList;
            if ((init_certList = GetCertificates()) == null)
                {
                // A store that cannot be opened leaves the list empty instead of throwing.
                return;
                }

            for (int i = 0; i < init_certList.Count; i++)
                {
                X509Certificate2 cert = init_certList[i];
                if (!validCertificateOnly || (validCertificateOnly && cert.Verify()))
                    {
                    // EncodeToCertUniqueId throws if the issuer name contains a vertical bar,
                    // which stops the fill and the constructor.
                    string certUniqueId = InstatCertificateUniqueId.EncodeToCertUniqueId(cert.IssuerName.Name, cert.SerialNumber);
                    string formatedSubjectName = FormatSubjectName(cert.SubjectName.Name);

                    // Duplicate ids keep the first certificate seen, so SortedList.Add never
                    // receives an existing key.
                    if (!ContainsKey(certUniqueId))
                        {
                        Add(certUniqueId, formatedSubjectName);
                        certList.Add(cert);
                        }
                    }
                }
            }
        }
    }
