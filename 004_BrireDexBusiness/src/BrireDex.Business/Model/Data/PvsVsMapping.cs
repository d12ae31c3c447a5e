using System;

namespace BrireDex.Business.Model.Data
{
    /// <summary>
    /// Mapping row pairing a VS value with its mapped PVS_VS value. It holds no logic of its own.
    /// </summary>
    public class PvsVsMapping
    {
        #region Properties

        #region QProperties
        /// <summary>
        /// Identifikator zaznamu v DB
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// Prostredek PVS
        /// </summary>
        public string VS { get; set; }

        /// <summary>
        /// Namapovany prostredek PVS
        /// </summary>
        public string PVS_VS { get; set; }

		#endregion QProperties

		#endregion Properties
    }
}
