/*
 * Models the dimensioning priority list and note placement. DimensionPriorities starts with one
 * DimensionPriorityItem per DimensionableItemType, and NotePositioningSettings holds the note
 * underline and corner flags. Only the selection flag and the note flags notify bindings; Item is
 * a plain property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarroRio.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using GarroRio.Wpf.Extensions.Base;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// One dimensionable item in the priority list; IsSelected marks the item being edited.
    /// </summary>
    public class DimensionPriorityItem : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Starts false, so no item is selected in a new list.
        /// </summary>
        private bool _isSelected;

        public DimensionableItemType Item { get; set; }
        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }
    }

    /// <summary>
    /// Whether note underlines are put and on which sides, and whether dimension corners are
    /// joined; every flag starts false.
    /// </summary>
    public class NotePositioningSettings : NotifyPropertyChangedBase
    {
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines { get => _putNoteUnderlines; set => SetProperty(ref _putNoteUnderlines, value); }
        public bool NoteUnderlineTop { get => _noteUnderlineTop; set => SetProperty(ref _noteUnderlineTop, value); }
        public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => SetProperty(ref _noteUnderlineBottom, value); }
        public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => SetProperty(ref _noteUnderlineLeft, value); }
        public bool NoteUnderlineRight { get => _noteUnderlineRight; set => SetProperty(ref _noteUnderlineRight, value); }
        public bool JoinDimensionCorners { get => _joinDimensionCorners; set => SetProperty(ref _joinDimensionCorners, value); }
    }

    /// <summary>
    /// The order in which items are dimensioned, one entry per item type, and how notes are placed.
    /// </summary>
    public class DimensionPriorities
    {
        /// <summary>
        /// Enum.GetValues returns the values sorted by number, which here matches declaration
        /// order, so the list has ten entries from MainElementThickness to RaftersBrackets. Each
        /// instance builds its own list.
        /// </summary>
        public List<DimensionPriorityItem> Priority { get; set; } = Enum.GetValues(typeof(DimensionableItemType))
            .Cast<DimensionableItemType>().Select(item => new DimensionPriorityItem { Item = item }).ToList();

        public NotePositioningSettings NotePositioningSettings { get; set; } = new NotePositioningSettings();
    }
}
