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
    }
}
