/*
 * Entity Framework context holding one DbSet per table: messages and their details, PVS and VZP
 * protocol records, channel tables, mappings, service definitions, users and settings. All of them
 * are reached through the connection string named DataEntities in the application configuration.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Model.Data
{
    public class DataEntities : DbContext
    {
        public DataEntities()
            : base("name=DataEntities")
        {
        }

        public virtual DbSet<AppSetting> AppSettings { get; set; }
        public virtual DbSet<ChannelMapping> ChannelMappings { get; set; }
        public virtual DbSet<ChannelType> ChannelTypes { get; set; }
        public virtual DbSet<ChannelUsing> ChannelUsings { get; set; }
        public virtual DbSet<MessageInfo> MessageInfos { get; set; }
        public virtual DbSet<MessageInfoDetail> MessageInfoDetails { get; set; }
        public virtual DbSet<PvsCsMapping> PvsCsMappings { get; set; }
        public virtual DbSet<PvsMessageInfo> PvsMessageInfos { get; set; }
        public virtual DbSet<PvsMessageInfoDetail> PvsMessageInfoDetails { get; set; }
        public virtual DbSet<PvsVsMapping> PvsVsMappings { get; set; }
        public virtual DbSet<ServiceInfo> ServiceInfos { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<VzpMessageInfo> VzpMessageInfos { get; set; }
        public virtual DbSet<VzpMessageInfoDetail> VzpMessageInfoDetails { get; set; }

        /// <summary>
        /// Only forwards to the debug logger, and calls to that logger are dropped from builds
        /// compiled without the DEBUG symbol.
        /// </summary>
        private void OnContextCreated()
        {
            #region Log created Dafu Context
            OnContextCreatedDebug();
            #endregion
        }

        /// <summary>
        /// Debug logging of a new creation of Data Enitites Context
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        #region DEBUG

        static void OnContextCreatedDebug()
        {
            // Collects the current process ID, name and thread count plus the calling thread's
            // managed ID and name; because the method is static and Synchronized, concurrent calls
            // are serialized by a lock on the type.
            System.Diagnostics.Process p = System.Diagnostics.Process.GetCurrentProcess();
            System.Threading.Thread th = System.Threading.Thread.CurrentThread;

            string msg = string.Format("Process: Id={0}, Name={1}, Thread(s):{2}, Thread: Managed Id={3}, Name={4}", p.Id, p.ProcessName, p.Threads.Count, th.ManagedThreadId, th.Name);

            LogManager.DebugFormat("BrireDex.Business.Model.Data.DataEntities.OnContextCreated: {0}", msg);
        }
        #endregion

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing UnintentionalCodeFirstException keeps the model coming from the mapping
            // metadata named in the connection string; if Entity Framework ever tried to build a
            // Code First model, creating the context would fail instead.
            throw new UnintentionalCodeFirstException();
        }
    }
}
