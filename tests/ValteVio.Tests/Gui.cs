using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace ValteVio.Tests
{
    /// <summary>Drives the program's own handlers the way a click does.</summary>
    internal static class Gui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo m = null;
            for (Type t = type; m == null && t != null; t = t.BaseType)
                m = t.GetMethods(All).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(target is Type ? null : target, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
        }

        /// <summary>Clicks a button, bar item or menu item of a form, as the user does.</summary>
        public static void Press(object form, string control)
        {
            Call(Get<object>(form, control), "PerformClick");
        }

        /// <summary>Calls an event handler with the sender and empty event arguments.</summary>
        public static void Click(object form, string handler)
        {
            Type type = form.GetType();
            MethodInfo m = null;
            for (Type t = type; m == null && t != null; t = t.BaseType) m = t.GetMethod(handler, All);
            object e = Activator.CreateInstance(m.GetParameters()[1].ParameterType, m.GetParameters()[1].ParameterType == typeof(EventArgs) ? new object[0] : CtorArgs(m.GetParameters()[1].ParameterType));
            try { m.Invoke(form, new object[] { form, e }); }
            catch (TargetInvocationException x) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(x.InnerException).Throw(); }
        }

        private static object[] CtorArgs(Type t)
        {
            ConstructorInfo c = t.GetConstructors().OrderBy(k => k.GetParameters().Length).First();
            return c.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
        }

        public static T Get<T>(object target, string member)
        {
            Type type = target as Type ?? target.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(member, All);
                if (f != null) return (T)f.GetValue(target is Type ? null : target);
                PropertyInfo p = t.GetProperty(member, All);
                if (p != null) return (T)p.GetValue(target is Type ? null : target);
            }
            throw new MissingMemberException(type.Name, member);
        }

        /// <summary>Where a node of the tree is on screen.</summary>
        public static Point PointOf(AdvTree tree, Node node)
        {
            foreach (TreeNode view in Views(((TreeView)tree).Nodes))
            {
                Point p = new Point(view.Bounds.X + view.Bounds.Width / 2, view.Bounds.Y + view.Bounds.Height / 2);
                if (tree.GetNodeAt(p.X, p.Y) == node) return p;
            }
            throw new ArgumentException("node not shown: " + node.Text);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Views(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in Views(n.Nodes)) yield return c;
            }
        }

        /// <summary>Presses a mouse button on a node through the owner's MouseDown handler.</summary>
        public static void MouseDown(object owner, string handler, AdvTree tree, Node node, MouseButtons button)
        {
            Point p = PointOf(tree, node);
            Call(owner, handler, tree, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        /// <summary>The row of a property grid that shows this label (in this category, if given).</summary>
        public static GridItem GridRow(PropertyGrid grid, string label, string category = null)
        {
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            return GridRows(root).First(r => r.Label == label && (category == null || r.Parent.Label == category));
        }

        private static System.Collections.Generic.IEnumerable<GridItem> GridRows(GridItem item)
        {
            yield return item;
            foreach (GridItem child in item.GridItems)
                foreach (GridItem r in GridRows(child)) yield return r;
        }

        /// <summary>The text a property grid shows in a row.</summary>
        public static string GridText(PropertyGrid grid, string label, string category = null)
        {
            GridItem row = GridRow(grid, label, category);
            return row.PropertyDescriptor.Converter.ConvertToString(row.Value);
        }

        /// <summary>Enters a value in a property grid row, as its editor does.</summary>
        public static void SetGridValue(PropertyGrid grid, string label, object value, string category = null)
        {
            GridRow(grid, label, category).PropertyDescriptor.SetValue(grid.SelectedObject, value);
            grid.Refresh();
        }

        /// <summary>
        /// Answers the open or save file dialog on screen (Mono shows it as a form) with a file
        /// name, as typing it and pressing Open/Save does.
        /// </summary>
        public static void AnswerFileDialog(ProgramFixture app, string fileName)
        {
            FileDialog dialog = null;
            app.Wait(10000, () => (dialog = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "DialogForm")
                .Select(f => Get<object>(f, "owner") as FileDialog).FirstOrDefault(d => d != null)) != null);
            if (dialog == null) throw new InvalidOperationException("no file dialog shown");
            app.Ui(() =>
            {
                Get<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            });
        }
    }
}
