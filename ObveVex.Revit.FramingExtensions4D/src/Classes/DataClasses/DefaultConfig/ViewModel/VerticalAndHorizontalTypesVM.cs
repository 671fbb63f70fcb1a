using ObveVex.Revit.FramingExtensions4D.Forms.RP;

namespace ObveVex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// Модель отображения настроек типов вертикальных и горизонтальных элементов каркаса
    /// </summary>
    public class VerticalAndHorizontalTypesVM
    {
        /// <summary>
        /// Settings for vertical framing members; both properties are plain auto-properties with no
        /// default, so each stays null until assigned and callers must check before reading its
        /// values.
        /// </summary>
        public TypeSettingsVM VerticalElementsSettings { get; set; }
        /// <summary>
        /// Same shape as the vertical settings, kept as a separate instance so horizontal members
        /// can hold their own type, width, depth and flags.
        /// </summary>
        public TypeSettingsVM HorizontalElementsSettings { get; set; }

    }

    /// <summary>
    /// Модель отображения данных о конкретных настройках определенного типа элементов каркаса
    /// </summary>
    public class TypeSettingsVM
    {
        /// <summary>
        /// Выбранный типоразмер
        /// </summary>
        public RuleParameterExtended SelectedType { get; set; }
        /// <summary>
        /// Значение ширины
        /// </summary>
        public RuleParameterExtended Width { get; set; }
        /// <summary>
        /// Значение глубины
        /// </summary>
        public RuleParameterExtended Depth { get; set; }
        /// <summary>
        /// Значение глубины по слоям конструкции
        /// </summary>
        public RuleParameterExtended DepthByLayer { get; set; }
        /// <summary>
        /// Флаг применения выбранного типоразмера для остальных категорий
        /// </summary>
        public RuleParameterExtended UseForAll { get; set; }
    }          
}
