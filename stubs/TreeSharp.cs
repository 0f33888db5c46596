/* Stand-in for the bot host's TreeSharp: behaviour-tree composites that run once per Tick. */
using System;
using System.Threading.Tasks;

namespace TreeSharp
{
    public enum RunStatus { Success, Failure, Running }

    public abstract class Composite
    {
        public abstract RunStatus Tick(object context);
    }

    public class PrioritySelector : Composite
    {
        private readonly Composite[] _children;

        public PrioritySelector(params Composite[] children) => _children = children;

        public override RunStatus Tick(object context)
        {
            foreach (var child in _children)
                if (child.Tick(context) == RunStatus.Success) return RunStatus.Success;
            return RunStatus.Failure;
        }
    }

    public class Decorator : Composite
    {
        private readonly Func<object, bool> _condition;
        private readonly Composite _child;

        public Decorator(Func<object, bool> condition, Composite child)
        {
            _condition = condition;
            _child = child;
        }

        public Decorator(Composite child) : this(r => true, child)
        {
        }

        public override RunStatus Tick(object context) => _condition(context) ? _child.Tick(context) : RunStatus.Failure;
    }

    public class ActionRunCoroutine : Composite
    {
        private readonly Func<object, Task<bool>> _coroutine;

        public ActionRunCoroutine(Func<object, Task<bool>> coroutine) => _coroutine = coroutine;

        public override RunStatus Tick(object context) => _coroutine(context).GetAwaiter().GetResult() ? RunStatus.Success : RunStatus.Failure;
    }
}
