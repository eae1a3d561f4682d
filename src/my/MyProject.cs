/*
 * Gives the project its lazily created shared objects: Computer, Application, User and
 * WebServices. Each property getter reads GetInstance from its own static
 * ThreadSafeObjectProvider. That provider keeps the object in a ContextValue and constructs it
 * with new T() the first time it is read within a context. Later reads in the same context return
 * the same object. MyWebServices is reached the same way, and its private helpers create and clear
 * its members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualBasic.MyServices.Internal;

namespace AstroTools.My
{
    [StandardModule(), HideModuleName(), GeneratedCode("MyTemplate", "8.0.0.0")]
    internal sealed class MyProject
    {
        /// <summary>
        /// These providers are built once when the class is first used, but they build no objects
        /// themselves. A MyComputer or other instance exists only after its property is first read.
        /// </summary>
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();
        private static readonly ThreadSafeObjectProvider<MyProject.MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyProject.MyWebServices>();

        [HelpKeyword("My.Computer")]
        internal static MyComputer Computer
        {
            [DebuggerHidden()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        [HelpKeyword("My.Application")]
        internal static MyApplication Application
        {
            [DebuggerHidden()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }

        [HelpKeyword("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.User User
        {
            [DebuggerHidden()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }

        [HelpKeyword("My.WebServices")]
        internal static MyProject.MyWebServices WebServices
        {
            [DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }

        /// <summary>
        /// The attribute names Create__Instance__ and Dispose__Instance__ as the helpers that
        /// create and clear members whose type is SoapHttpClientProtocol. Both names must keep
        /// matching the methods below.
        /// </summary>
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class MyWebServices
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override bool Equals(object o)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            internal Type GetType()
            {
                return typeof(MyProject.MyWebServices);
            }

            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }

            [DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                // A non-null argument is returned unchanged, so a member that is already set is
                // reused. Only null, as on first access or after disposal, yields a new T().
                if (instance == null)
                {
                    return new T();
                }
                else
                {
                    return instance;
                }
            }

            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance)
            {
                // Disposal only resets the caller's reference to default(T). It does not dispose
                // the object, and the next create call builds a fresh one.
                instance = default(T);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public MyWebServices()
            {
            }
        }

        [ComVisible(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            private readonly ContextValue<T> m_Context;

            internal T GetInstance
            {
                [DebuggerHidden()]
                get
                {
                    // Null means nothing has been stored for this context yet. The new instance is
                    // written back, so later reads in the same context reuse it. Each context that
                    // ContextValue tells apart gets its own instance.
                    var value = m_Context.Value;
                    if ((object)value == null)
                    {
                        value = new T();
                        m_Context.Value = value;
                    }
                    return value;
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public ThreadSafeObjectProvider()
            {
                // Each provider owns a separate ContextValue, so values stored for one type never
                // mix with those stored for another.
                m_Context = new ContextValue<T>();
            }
        }
    }
}
