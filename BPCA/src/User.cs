using System;

namespace BPCA
{
    /// <summary>
    /// A patient, as stored in the info element of a patient file.
    /// </summary>
    class User
    {
        public string name;
        public string birthdate;
        public Boolean male;
    }
}
