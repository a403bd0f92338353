// Stand-in for the Thorlabs APT ActiveX controls (MG17MotorLib._DMG17Motor, MG17SystemLib._DMG17System)
// where there is no COM to create them (Mono): the common part. A control's interface is served
// by a proxy that calls the stand-in's own method of the same name and parameters, so a stand-in
// holds only the members ValteVio uses; any other member throws NotSupportedException.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace APT
{
    public abstract class ControlProxy : RealProxy
    {
        /// <summary>
        /// Any nonzero result is a failure to the callers; 0 is success.
        /// </summary>
        protected const int Failed = 1;

        protected ControlProxy(Type controlInterface) : base(controlInterface)
        {
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            Type[] parameters = call.MethodBase.GetParameters().Select(p => p.ParameterType).ToArray();
            MethodInfo own = GetType().GetMethod(call.MethodName, BindingFlags.Instance | BindingFlags.Public, null, parameters, null);
            if (own == null) return new ReturnMessage(new NotSupportedException(GetType().Name + " stand-in has no " + call.MethodName + "."), call);
            object[] args = call.Args;
            try
            {
                object result = own.Invoke(this, args);
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }
}
