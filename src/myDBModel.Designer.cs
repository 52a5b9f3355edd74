#pragma warning disable 1591

namespace myDataService
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="myDBModel", Name="tabA")]
    public partial class tabA : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new tabA object.
        /// </summary>
        /// <param name="a">Initial value of the a property.</param>
        public static tabA CreatetabA(global::System.String a)
        {
            tabA tabA = new tabA();
            tabA.a = a;
            return tabA;
        }

        private string _a;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string a
        {
            get { return _a; }
            set
            {
                ReportPropertyChanging("a");
                _a = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("a");
            }
        }
    
        private global::System.String _b;    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String b
        {
            get
            {
                return _b;
            }
            set
            {
                ReportPropertyChanging("b");
                _b = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("b");
            }
        }
        private global::System.String _c;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String c
        {
            get
            {
                return _c;
            }
            set
            {
                ReportPropertyChanging("c");
                _c = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("c");
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="myDBModel", Name="tabX")]
    public partial class tabX : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new tabX object.
        /// </summary>
        /// <param name="x">Initial value of the x property.</param>
        public static tabX CreatetabX(global::System.String x)
        {
            tabX tabX = new tabX();
            tabX.x = x;
            return tabX;
        }

        private global::System.String _x;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.String x
        {
            get
            {
                return _x;
            }
            set
            {
                ReportPropertyChanging("x");
                _x = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("x");
            }
        }

        private global::System.String _y;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String y
        {
            get
            {
                return _y;
            }
            set
            {
                ReportPropertyChanging("y");
                _y = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("y");
            }
        }

        private global::System.String _z;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public global::System.String z
        {
            get
            {
                return _z;
            }
            set
            {
                ReportPropertyChanging("z");
                _z = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("z");
            }
        }
    }
    #endregion
}

#pragma warning restore 1591
