/*
 * Holds one key/value setting with a description. It is identified by a Guid and linked to a user
 * through UserId and the virtual User reference.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireDex.Business.Model.Data
{
    public class AppSetting
    {
        public Guid Id { get; set; }

        public Guid UserId { get; set; }

        public String Key { get; set; }

        public String Value { get; set; }

        public String Description { get; set; }

        public virtual User User { get; set; }
    }
}
