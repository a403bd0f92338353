using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using ValteVio.WaitForm;
using Xunit;

namespace ValteVio.Tests
{
    [Collection("Program")]
    public class FormsTests
    {
        private readonly ProgramFixture app;
        public FormsTests(ProgramFixture app) { this.app = app; }

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<short, OpCode> Codes = typeof(OpCodes).GetFields().Select(f => (OpCode)f.GetValue(null)).ToDictionary(c => c.Value);

        /// <summary>
        /// The form and user control constructors that the program reaches, with their callers:
        /// those its code calls (newobj), with the default constructors of the splash forms it names
        /// by type (ldtoken), where the caller is no form or is a form the program reaches itself.
        /// </summary>
        private static ILookup<ConstructorInfo, Type> ReachableForms()
        {
            Module module = typeof(MDIMainFrm).Module;
            Func<Type, bool> isForm = t => t.Module == module && typeof(ContainerControl).IsAssignableFrom(t);
            var calls = new List<Tuple<Type, ConstructorInfo>>();
            foreach (Type type in module.GetTypes())
                foreach (MethodBase method in type.GetMethods(All).Cast<MethodBase>().Concat(type.GetConstructors(All)))
                {
                    Type caller = type;
                    while (caller.DeclaringType != null) caller = caller.DeclaringType;
                    byte[] il = method.GetMethodBody()?.GetILAsByteArray();
                    for (int i = 0; il != null && i < il.Length;)
                    {
                        OpCode op = Codes[il[i] == 0xFE ? BitConverter.ToInt16(new[] { il[i + 1], il[i] }, 0) : il[i]];
                        i += op.Size;
                        if (op == OpCodes.Newobj || op == OpCodes.Ldtoken)
                        {
                            MemberInfo member = null;
                            try { member = module.ResolveMember(BitConverter.ToInt32(il, i)); } catch (ArgumentException) { }
                            ConstructorInfo ctor = member as ConstructorInfo ?? (member as Type)?.GetConstructor(Type.EmptyTypes);
                            if (ctor != null && ctor.DeclaringType != caller && isForm(ctor.DeclaringType)) calls.Add(Tuple.Create(caller, ctor));
                        }
                        i += op.OperandType == OperandType.InlineNone ? 0 : op.OperandType == OperandType.ShortInlineBrTarget || op.OperandType == OperandType.ShortInlineI || op.OperandType == OperandType.ShortInlineVar ? 1
                            : op.OperandType == OperandType.InlineVar ? 2 : op.OperandType == OperandType.InlineI8 || op.OperandType == OperandType.InlineR ? 8
                            : op.OperandType == OperandType.InlineSwitch ? 4 + 4 * BitConverter.ToInt32(il, i) : 4;
                    }
                }
            var reached = new HashSet<Tuple<Type, ConstructorInfo>>();
            for (int n = -1; n != reached.Count;)
            {
                n = reached.Count;
                reached.UnionWith(calls.Where(c => !isForm(c.Item1) || reached.Any(r => r.Item2.DeclaringType == c.Item1)).ToList());
            }
            return reached.ToLookup(c => c.Item2, c => c.Item1);
        }

        /// <summary>
        /// Every screen the program can reach is made with its caller's arguments and shown, with
        /// no exception (a missing resource among them); each is closed afterwards.
        /// </summary>
        [Fact]
        public void EveryScreenTheProgramReachesOpens()
        {
            // The frame and its panels, the start screen, the stage and the filter wheel are made at the start.
            var atStart = typeof(MDIMainFrm).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Select(f => f.GetValue(null)).OfType<Control>().Select(c => c.GetType()).ToList();
            var callers = ReachableForms();
            var forms = callers.Select(c => c.Key).Where(c => !atStart.Contains(c.DeclaringType))
                .OrderBy(c => c.GetParameters().Count(p => p.ParameterType.IsSubclassOf(typeof(Form)))).ToList();
            Assert.Contains(forms, c => c.DeclaringType == typeof(SetScale));
            // The SPEA window and the screens opened from it take the SPEA head's slot.
            int spea = app.Ui(() => Array.FindIndex(MDIMainFrm.m_properties, q => q.eAPPType == MDIMainFrm.APPType.SP_SPEA));
            Func<MemberInfo, bool> fromSpea = c => c.DeclaringType == typeof(DataSROES) || callers[(ConstructorInfo)c].All(t => t == typeof(DataSROES));
            // The group window opens on a group: one of no member, taken out afterwards.
            int group = app.Ui(() => MDIMainFrm.m_GroupDevList.Count);
            var groupView = app.Ui(() => MDIMainFrm.m_properties[32 + group].eViewParent);
            app.Ui(() => MDIMainFrm.m_GroupDevList.Add(new MDIMainFrm.GroupDevList { Name = "Forms", DevInfo = new MDIMainFrm.GroupDevInfo[0], OverLapPlot = true }));
            int pixels = app.Ui(() => DeviceInit.PixelCnt[0]);
            // Arguments as the callers give them: the USB spectrometer's slot and its wavelengths, a
            // new item (index -1), the lists of the calling dialog, the window it is opened from.
            var made = new Dictionary<Type, object>
            {
                { typeof(int), 0 },
                { typeof(MDIMainFrm.EInterfaceType), MDIMainFrm.EInterfaceType.Interface_USB },
                { typeof(ProgressWf.PROCMODE), ProgressWf.PROCMODE.EXPORT },
                { typeof(string), "Dark Scan" },
                { typeof(double[]), app.Ui(() => DeviceInit.m_CurrentData[0].WLTable) },
            };
            Func<ParameterInfo, object> arg = p => p.Name == "GroupIndex" ? group
                : p.ParameterType == typeof(int) && (p.Name == "index" || p.Name == "DlgMode") ? -1
                : p.ParameterType == typeof(int) && p.Name.EndsWith("ixelNum") ? pixels
                : p.ParameterType == typeof(int) && fromSpea(p.Member) ? spea
                : made.TryGetValue(p.ParameterType, out object value) ? value
                : p.ParameterType.IsSubclassOf(typeof(Form)) ? throw new InvalidOperationException("no " + p.ParameterType.Name + " window to open it from")
                : Activator.CreateInstance(p.ParameterType);

            var failures = new List<string>();
            var opened = new List<Control>();
            Type current = null;
            System.Threading.ThreadExceptionEventHandler handler = (s, e) => failures.Add(Failure(current, e.Exception));
            app.Ui(() => Application.ThreadException += handler);
            try
            {
                foreach (ConstructorInfo ctor in forms)
                {
                    current = ctor.DeclaringType;
                    bool done = false;
                    app.Post(() =>
                    {
                        try
                        {
                            Control form = (Control)ctor.Invoke(ctor.GetParameters().Select(arg).ToArray());
                            opened.Add(form);
                            made[form.GetType()] = form;
                            if (form is Form f) f.Show();
                            else new Form { Controls = { form } }.Show();
                        }
                        catch (Exception e) { failures.Add(Failure(current, e)); }
                        done = true;
                    });
                    // A folder the screen asks for while opening is cancelled, as the user may.
                    app.Wait(60000, () => { foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) d.Close(); return done; });
                    Assert.True(done, current.Name);
                }
                app.Wait(500);
            }
            finally
            {
                opened.Reverse();
                app.Ui(() =>
                {
                    opened.ForEach(c => (c.FindForm() ?? c).Dispose());
                    Application.ThreadException -= handler;
                    MDIMainFrm.m_GroupDevList.RemoveAt(group);
                    MDIMainFrm.m_properties[32 + group].eViewParent = groupView;
                });
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        private static string Failure(Type form, Exception e)
        {
            Exception inner = e is TargetInvocationException t ? t.InnerException : e;
            return form.Name + ": " + inner.GetType().Name + ": " + inner.Message + " " + inner.StackTrace?.Split('\n').FirstOrDefault(l => l.Contains(" ValteVio."));
        }
    }
}
