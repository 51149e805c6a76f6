// Stand-in for Android.Runtime.JNINativeWrapper of Mono.Android: wraps a native-method handler (Java calling
// managed code) so that a managed exception escaping it becomes the pending Java exception, not a crash.
using System;
using System.Linq;
using System.Linq.Expressions;
using Stubs;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException(nameof(dlg));
            var invoke = dlg.GetType().GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            var error = Expression.Parameter(typeof(Exception), "e");
            var body = Expression.TryCatch(
                Expression.Invoke(Expression.Constant(dlg), parameters),
                Expression.Catch(error, Expression.Block(
                    Expression.Call(typeof(JavaVm).GetMethod(nameof(JavaVm.RaisePending), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static), error),
                    Expression.Default(invoke.ReturnType))));
            return Expression.Lambda(dlg.GetType(), body, parameters).Compile();
        }
    }
}
