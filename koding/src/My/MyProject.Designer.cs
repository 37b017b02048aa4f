namespace koding.My
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;


    [GeneratedCodeAttribute("MyTemplate", "8.0.0.0"), HideModuleName(), StandardModuleAttribute()]
    internal sealed class MyProject
    {
        [EditorBrowsable(EditorBrowsableState.Never), MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
            public override bool Equals(object o)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
            internal new Type GetType()
            {
                return typeof(MyProject.MyWebServices);
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden()]
            public override string ToString()
            {
                return base.ToString();
            }

            [DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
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
                instance = default(T);
            }

            [DebuggerHidden(), EditorBrowsable(EditorBrowsableState.Never)]
            public MyWebServices()
            {
            }
    
        }

        [EditorBrowsable(EditorBrowsableState.Never), ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            private string ContextValue;

            internal T GetInstance
            {
                get
                {
                    if (string.IsNullOrEmpty(ContextValue))
                    {
                        ContextValue = string.Format(CultureInfo.CurrentCulture, "{0}.Microsoft.VisualBasic.CompilerServices.ProjectData", new Random().Next());
                    }
                    LocalDataStoreSlot NamedDataSlot;
                    object obj;
                    T Value;
                    NamedDataSlot = Thread.GetNamedDataSlot(ContextValue);
                    obj = RuntimeHelpers.GetObjectValue(Thread.GetData(NamedDataSlot));
                    Value = Conversions.ToGenericParameter<T>(RuntimeHelpers.GetObjectValue(obj));
                    if (Value == null)
                    {
                        Value = new T();
                        Thread.SetData(NamedDataSlot, (object)Value);
                    }
                    return Value;
                }
            }

            [DebuggerHidden(), EditorBrowsable(EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider()
            {
            }
        }

        private static readonly MyProject.ThreadSafeObjectProvider<MyProject.MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyProject.MyWebServices>();
        internal static MyProject.MyWebServices WebServices
        {
            [DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
    }
}
