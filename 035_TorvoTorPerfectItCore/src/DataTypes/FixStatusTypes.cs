namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    ///     Fixes can have different states indicating the nature of fix or what it has done.
    ///     This class represents these fix states.
    /// </summary>
    public class FixStatusTypes
    {
        /// <summary>
        /// Each state is built on first access and cached here, so every getter hands back one
        /// shared instance. The lazy check is not locked, so two threads racing on first access can
        /// each build an instance; equality still holds because it compares Id only.
        /// </summary>
        private static FixStatusTypes __Default = null;

        private static FixStatusTypes __Fixed = null;

        private static FixStatusTypes __Changed = null;

        private static FixStatusTypes __NoFix = null;
        private static FixStatusTypes __ManualFix = null;

        /// <summary>
        ///     Default constructor for internal use only.
        /// </summary>
        public FixStatusTypes()
        {
            // Id 0 with an empty name is the None state; any other instance made through this
            // constructor also compares equal to None.
            Id = 0;
            Name = string.Empty;
        }

        /// <summary>
        ///     Used where the fix state of an object has not been changed from the default state when the object
        ///     was created.
        /// </summary>
        public static FixStatusTypes None
        {
            get
            {
                // None keeps Id 0 and an empty name, which is what GetById and GetByName fall back
                // to for unknown input.
                if (__Default == null)
                {
                    __Default = new FixStatusTypes();
                }

                return __Default;
            }
        }

        /// <summary>
        ///     Indicates that the fix was used to modify the text that was checked.
        /// </summary>
        public static FixStatusTypes Fixed
        {
            get
            {
                if (__Fixed == null)
                {
                    FixStatusTypes NewConst = new FixStatusTypes();
                    NewConst.Id = 1;
                    NewConst.Name = "Fixed";
                    __Fixed = NewConst;
                }

                return __Fixed;
            }
        }

        /// <summary>
        ///     Indicates the fix did not modify the text that was checked.
        /// </summary>
        public static FixStatusTypes Changed
        {
            get
            {
                if (__Changed == null)
                {
                    FixStatusTypes NewConst = new FixStatusTypes();
                    NewConst.Id = 2;
                    NewConst.Name = "Changed";
                    __Changed = NewConst;
                }

                return __Changed;
            }
        }

        /// <summary>
        ///     Indicates the fix did not attempt any modification to the text.
        /// </summary>
        public static FixStatusTypes NoFix
        {
            get
            {
                if (__NoFix == null)
                {
                    FixStatusTypes NewConst = new FixStatusTypes();
                    NewConst.Id = 3;
                    NewConst.Name = "NoFix";
                    __NoFix = NewConst;
                }

                return __NoFix;
            }
        }

        /// <summary>
        ///     Indicates the fix modified nothing and a manual fix should take place.
        /// </summary>
        public static FixStatusTypes ManualFix
        {
            get
            {
                if (__ManualFix == null)
                {
                    FixStatusTypes NewConst = new FixStatusTypes();
                    NewConst.Id = 4;
                    NewConst.Name = "ManualFix";
                    __ManualFix = NewConst;
                }

                return __ManualFix;
            }
        }

        public int Id { get; private set; } = default;

        public string Name { get; private set; } = default;

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only Id takes part in equality, so two instances with different names but the same
            // Id count as equal.
            var objB = obj as FixStatusTypes;

            if (objB == null)
            {
                return false;
            }

            return (this.Id == objB.Id);
        }

        public override int GetHashCode()
        {
            // Hash is the Id itself, which matches Equals comparing Id only.
            return Id;
        }

        /// <summary>
        /// Converting an unknown number, such as 7, quietly yields None rather than throwing.
        /// </summary>
        public static implicit operator FixStatusTypes(int value) => GetById(value);
    
        /// <summary>
        /// A null reference here throws NullReferenceException, since Id is read directly.
        /// </summary>
        public static implicit operator int(FixStatusTypes value) => value.Id;

        /// <summary>
        /// An unknown or null string yields None; matching is case-sensitive, so "fixed" gives
        /// None.
        /// </summary>
        public static implicit operator FixStatusTypes(string value) => GetByName(value);
    
        public static implicit operator string(FixStatusTypes value) => value.Name;

        public static bool operator ==(FixStatusTypes a, FixStatusTypes b)
        {
            // Covers both being null and both being the same cached instance.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            if ((object)a == null || (object)b == null)
            {
                return false;
            }

            return (a.Id == b.Id);
        }

        public static bool operator !=(FixStatusTypes a, FixStatusTypes b)
        {
            return !(a == b);
        }

        /// <summary>
        ///     Returns the fix state object that matches the supplied Id.
        /// </summary>
        /// <param name="id">The fix's identifier to find</param>
        /// <returns>the matching fix state object</returns>
        public static FixStatusTypes GetById(int id)
        {
            // Each comparison reads a getter, so a lookup can create the cached states as a side
            // effect. Id 0 is not tested explicitly and reaches None through the final branch.
            if (id == Fixed.Id)
            {
                return Fixed;
            }
            else if (id == Changed.Id)
            {
                return Changed;
            }
            else if (id == NoFix.Id)
            {
                return NoFix;
            }
            else if (id == ManualFix.Id)
            {
                return ManualFix;
            }
            else
            {
                return None;
            }
        }

        private static FixStatusTypes GetByName(string name)
        {
            if (name == Fixed.Name)
            {
                return Fixed;
            }
            else if (name == Changed.Name)
            {
                return Changed;
            }
            else if (name == NoFix.Name)
            {
                return NoFix;
            }
            else if (name == ManualFix.Name)
            {
                return ManualFix;
            }
            else
            {
                return None;
            }
        }
    }
}
