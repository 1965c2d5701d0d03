using Autodesk.Revit.DB;

namespace GarroRio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Представляет пару элементов: размерку и связанную с ней марку.
    /// </summary>
    public class DimensionAndTag
    {
        /// <summary>
        /// Размер (Revit Dimension).
        /// </summary>
        public Dimension Dimension { get; set; }

        /// <summary>
        /// Независимая марка, связанная с размерением (Independent Tag).
        /// </summary>
        public IndependentTag Tag { get; set; }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="DimensionAndTag"/>.
        /// </summary>
        /// <param name="dimension">Размер Revit.</param>
        /// <param name="tag">Независимая марка, связанная с размерением.</param>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            // Both references are stored exactly as passed, with no null check, so either may be
            // null and callers must check before use.
            Dimension = dimension;
            // The public setters let callers replace the tag or dimension after construction, so
            // the pair is not fixed once created.
            Tag = tag;
        }
    }
}
