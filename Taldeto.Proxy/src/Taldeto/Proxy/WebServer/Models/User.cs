/*
 * Carries a user's account data, with Fadd validation attributes declaring which strings are
 * required and their bounds. The getters and setters do no checking of their own, and
 * AdministratorText derives its text from Administrator on each read.
 */
using System;
using Fadd.Conversions;
using Fadd.Validation;

namespace Taldeto.Proxy.WebServer.Models
{
    public class User
    {
        private Int32 id;
        private String userName;
        private String name;
        private String password;
        private String password2;
        private Boolean administrator;
        private Int32 userGroupID;

        public User()
        {
        }

        public Int32 ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        [ValidateRequired]
        [ValidateBetween(1, 512)]
        public String UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        /// <summary>
        /// Unlike UserName, Name is not marked required, and its character check is given space,
        /// period and comma as extra allowed characters.
        /// </summary>
        [ValidateLettersAndDigits(" .,")]
        [ValidateBetween(1, 512)]
        public String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Password and Password2 carry identical rules, and nothing in this class compares the two
        /// values.
        /// </summary>
        [ValidateRequired]
        [ValidateBetween(1, 100)]
        public String Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        [ValidateRequired]
        [ValidateBetween(1, 100)]
        public String Password2
        {
            get { return this.password2; }
            set { this.password2 = value; }
        }

        public Boolean Administrator
        {
            get { return this.administrator; }
            set { this.administrator = value; }
        }

        public Int32 UserGroupID
        {
            get { return this.userGroupID; }
            set { this.userGroupID = value; }
        }

        /// <summary>
        /// Has no setter and no backing field, so the text always follows the current value of
        /// Administrator.
        /// </summary>
        public String AdministratorText
        {
            get { return this.Administrator.ToTextPositiveNegative(); }
        }
    }
}
