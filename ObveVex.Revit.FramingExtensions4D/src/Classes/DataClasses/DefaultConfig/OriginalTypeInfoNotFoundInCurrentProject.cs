namespace ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        public string TypeName { get; set; }
        /// <summary>
        /// Get-only, so it is set only by the constructors and cannot change afterwards, unlike the
        /// other four properties.
        /// </summary>
        public string TypeFamilyName { get ; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }

        #region ctor

        /// <summary>
        /// Copies the five values from an existing type description; a null argument throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(
           CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        /// <summary>
        /// Same copy as the constructor above, but from a serialized type.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(
                                      OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        /// <summary>
        /// The family name comes before the type name here, the reverse of the property order, so
        /// callers must not swap them.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(
           string typeFamilyName, string typeName, string typeUid, double width, double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }

        /// <summary>
        /// Matches on name, family name and UID only, using case-sensitive ordinal string equality;
        /// Width and Depth are ignored, so equal names with different sizes still match. Null
        /// returns false.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            return commonTypeInfo != null &&
                (commonTypeInfo.TypeName == TypeName &&
                commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                commonTypeInfo.TypeUID == TypeUID);
        }

        /// <summary>
        /// Same matching rule as the overload above, applied to a serialized type.
        /// </summary>
        public bool IsEqaulTo(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            return commonTypeInfo != null &&
                (commonTypeInfo.TypeName == TypeName &&
                commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                commonTypeInfo.TypeUID == TypeUID);
        }

        #endregion
    }
}
