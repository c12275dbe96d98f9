using System;
using System.Reflection;
using System.Windows.Forms;

namespace DRAMEVAN.Tests
{
    /// <summary>
    /// Reaches a form's controls, fields and handlers as its own code does.
    /// </summary>
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        /// <summary>
        /// The value of a field of the object (a control, a string, ...), looked up in its class and base classes.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null)
                {
                    return (T)f.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static void Set(object target, string name, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null)
                {
                    f.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Calls a method of the object by name (a private handler such as btnOK_Click); exceptions come out unwrapped.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(All))
                {
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                    {
                        try
                        {
                            return m.Invoke(target, args);
                        }
                        catch (TargetInvocationException e)
                        {
                            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        }
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>
        /// Calls an event handler such as btnOK_Click(object, EventArgs) with empty arguments.
        /// </summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        /// <summary>
        /// Runs action and returns what the ReportViewer stand-in wrote meanwhile (the slips printed).
        /// </summary>
        public static string Printed(Action action)
        {
            System.IO.TextWriter before = Console.Out;
            System.IO.StringWriter printed = new System.IO.StringWriter();
            Console.SetOut(printed);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(before);
            }
            return printed.ToString();
        }

        /// <summary>
        /// Lets the form's pending events (Load, Shown, timers) run.
        /// </summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }
    }
}
