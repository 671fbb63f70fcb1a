namespace ObveVex.Revit.Extentions.VB
{
    class FormElementsBid
    {
        /// <summary>
        /// Members take implicit values from zero in declaration order, so None is the default of
        /// an unassigned ExitCodes variable; adding or reordering members shifts the numbers of all
        /// later ones.
        /// </summary>
        internal enum ExitCodes
        {
            None,
            AdjustView,
            PickElement,
            Configuration,
            AnalyseAreas,
            ChooseCategory,
            Changed,
            AnalyseQuantities,
            ConfigureGrouping,
            InsertComponents,
            RoomNumbering,
            SpaceNumbering,
            SetAreaName,
            SetAreaNumber,
            BackToEnergy,
            CalculateThermalLossParameters,
            Loading,
            ReplaceWindowWithWindow,
            ReplaceCurtWallWithWindow,
            ReplaceDoorWithDoor,
            ModifyWindowAssembly,
            ModifyDoorAssembly,
            AddWindowToCurtainWall,
            ResizeAssemblyByWindow,
            ResizeWindowByAssembly,
            DataInit,
            ExplodeWall
        }

        /// <summary>
        /// Private, so only code inside FormElementsBid can name it; None is zero and therefore the
        /// default.
        /// </summary>
        private enum ModificationModes
        {
            None,
            ChangeValues,
            ChangeMaterial,
            ChangeFamilyType,
            ChangeEnergyGroup
        }
        /// <summary>
        /// Public, but reachable only as far as the enclosing internal class; Normal is zero and
        /// the default.
        /// </summary>
        public enum WorkMode
        {
            Normal,
            FromAnalyseEnergy,
            ModifyEnergy
        }
    }
}
