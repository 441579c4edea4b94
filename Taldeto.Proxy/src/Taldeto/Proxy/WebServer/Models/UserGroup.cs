/*
 * Describes a user group, with validation attributes on Name only. IsOpenText is computed from
 * IsOpen each time it is read, while NumberOfUsers is a stored count that this class never updates
 * by itself.
 */
using System;
using Fadd.Conversions;
using Fadd.Validation;

namespace Taldeto.Proxy.WebServer.Models
{
    public class UserGroup
    {
        private Int32 id;
        private String name;
        private Boolean isOpen;
        private Int32 numberOfUsers;

        public UserGroup()
        {
        }

        public Int32 ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Unlike User.UserName, this name has no ValidateRequired attribute.
        /// </summary>
        [ValidateBetween(1, 512)]
        [ValidateLettersAndDigits(" .,")]
        public String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public Boolean IsOpen
        {
            get { return this.isOpen; }
            set { this.isOpen = value; }
        }

        public String IsOpenText
        {
            get { return this.IsOpen.ToTextPositiveNegative(); }
        }

        public Int32 NumberOfUsers
        {
            get { return this.numberOfUsers; }
            set { this.numberOfUsers = value; }
        }
    }
}
