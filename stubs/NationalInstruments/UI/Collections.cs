// Stand-in for NI Measurement Studio UI (NationalInstruments.UI): the collections a graph or a
// legend keeps its parts in (plots, axes, cursors, annotations, legend items, color scales and
// color map entries), written from how ValteVio uses them.
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace NationalInstruments.UI
{
    /// <summary>A list of graph parts; each part added learns the control it belongs to.</summary>
    public class ControlEntityCollection<T> : Collection<T> where T : ControlEntity
    {
        private readonly WindowsForms.ControlBase owner;

        internal ControlEntityCollection(WindowsForms.ControlBase owner)
        {
            this.owner = owner;
        }

        public void AddRange(T[] items)
        {
            if (items == null) throw new ArgumentNullException(nameof(items));
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            item.Owner = owner;
            item.Collection = this;
            Changed();
        }

        protected override void SetItem(int index, T item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            this[index].Owner = null;
            this[index].Collection = null;
            base.SetItem(index, item);
            item.Owner = owner;
            item.Collection = this;
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            if (!Contains(item))
            {
                item.Owner = null;
                item.Collection = null;
            }
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                item.Owner = null;
                item.Collection = null;
            }
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (owner != null) owner.EntitiesChanged();
        }
    }

    public class ScatterPlotCollection : ControlEntityCollection<ScatterPlot>
    {
        internal ScatterPlotCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    public class IntensityPlotCollection : ControlEntityCollection<IntensityPlot>
    {
        internal IntensityPlotCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    public class XAxisCollection : ControlEntityCollection<XAxis>
    {
        internal XAxisCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    public class YAxisCollection : ControlEntityCollection<YAxis>
    {
        internal YAxisCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    public class IntensityXAxisCollection : ControlEntityCollection<IntensityXAxis>
    {
        internal IntensityXAxisCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    public class IntensityYAxisCollection : ControlEntityCollection<IntensityYAxis>
    {
        internal IntensityYAxisCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    public class ColorScaleCollection : ControlEntityCollection<ColorScale>
    {
        internal ColorScaleCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    public class XYCursorCollection : ControlEntityCollection<XYCursor>
    {
        internal XYCursorCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    public class XYAnnotationCollection : ControlEntityCollection<XYAnnotation>
    {
        internal XYAnnotationCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    public class LegendItemCollection : ControlEntityCollection<LegendItem>
    {
        internal LegendItemCollection(WindowsForms.ControlBase owner) : base(owner) { }
    }

    /// <summary>The value-to-color steps of a color scale, kept sorted by value.</summary>
    public class ColorMapEntryCollection : Collection<ColorMapEntry>
    {
        private readonly ColorScale scale;

        internal ColorMapEntryCollection(ColorScale scale)
        {
            this.scale = scale;
        }

        public void AddRange(ColorMapEntry[] entries)
        {
            if (entries == null) throw new ArgumentNullException(nameof(entries));
            foreach (ColorMapEntry entry in entries) Add(entry);
        }

        public void AddRange(IntensityColorMap map)
        {
            if (map == null) throw new ArgumentNullException(nameof(map));
            foreach (ColorMapEntry entry in map.Entries) Add(entry);
        }

        protected override void InsertItem(int index, ColorMapEntry item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            // Keep ascending order of value so a value can be looked up between two steps.
            int i = 0;
            while (i < Count && this[i].Value <= item.Value) i++;
            base.InsertItem(i, item);
            scale.OnChanged();
        }

        protected override void SetItem(int index, ColorMapEntry item)
        {
            base.RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            scale.OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            scale.OnChanged();
        }
    }
}
