// Stand-in for the spreadsheet program's late-bound (IDispatch) object model: hands out its
// objects as proxies that a caller casts to the project's own interop interfaces
// (Microsoft.Office.Interop.Excel in ALRELIA.GP.Main), each call reaching the member of the same name here.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Spreadsheet
{
    internal class LateBound : RealProxy, IRemotingTypeInfo
    {
        private readonly object target;

        private LateBound(object target) : base(typeof(MarshalByRefObject))
        {
            this.target = target;
        }

        public string TypeName { get; set; }

        /// <summary>The object as a proxy for the interop interfaces.</summary>
        public static object Wrap(object target)
        {
            return new LateBound(target).GetTransparentProxy();
        }

        /// <summary>The object behind a proxy, null for an argument left out, or the value itself.</summary>
        public static object Unwrap(object value)
        {
            if (value == Type.Missing)
            {
                return null;
            }
            LateBound proxy = value != null && RemotingServices.IsTransparentProxy(value) ? RemotingServices.GetRealProxy(value) as LateBound : null;
            return proxy == null ? value : proxy.target;
        }

        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsInterface;
        }

        /// <summary>
        /// Calls the member of the same name (accessors by their get_/set_ names) with as many of
        /// the arguments as it takes; the optional ones left out arrive as null.
        /// </summary>
        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = target.GetType().GetMethod(call.MethodName);
            if (method == null)
            {
                return new ReturnMessage(new MissingMethodException(target.GetType().Name, call.MethodName), call);
            }
            object[] args = call.Args.Take(method.GetParameters().Length).Select(Unwrap).ToArray();
            try
            {
                object result = method.Invoke(target, args);
                if (result != null && result.GetType().Assembly == typeof(LateBound).Assembly)
                {
                    result = Wrap(result);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
        }
    }
}
