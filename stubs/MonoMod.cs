// Stand-in for MonoMod.RuntimeDetour: runs a method's own body inside its hooks, the last added outermost.
using System;

namespace MonoMod.RuntimeDetour {
    public static class HookChain {
        public static TOrig Wrap<TOrig, THook>(THook hooks, TOrig body, Func<THook, TOrig, TOrig> bind) where THook : Delegate {
            foreach (THook hook in hooks?.GetInvocationList() ?? new Delegate[0])
                body = bind(hook, body);
            return body;
        }
    }
}
