// Stand-in for Ninject (IKernel, StandardKernel and the Bind syntax), which is not served: a small
// working container written from this project's callers (VirtualExpression's VirtualBinding and VirtualBootStrapper).
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject.Modules;

namespace Ninject
{
    /// <summary>
    /// A container: bindings of services to implementations, and the objects built from them.
    /// </summary>
    public interface IKernel : IDisposable
    {
        /// <summary> Starts a binding of a service </summary>
        BindingBuilder<T> Bind<T>();

        /// <summary> An instance of a service </summary>
        object Get(Type service);

        /// <summary> An instance of each binding of a service </summary>
        IEnumerable<object> GetAll(Type service);

        /// <summary> Injects the dependencies of an object built elsewhere </summary>
        void Inject(object instance);
    }

    /// <summary>
    /// Builds objects through their public constructor with the most parameters, each parameter
    /// resolved the same way; keeps one instance per singleton binding.
    /// </summary>
    public class StandardKernel : IKernel
    {
        #region Private Members

        /// <summary> The bindings, in the order they were made </summary>
        private readonly List<CBinding> m_lstBindings = new List<CBinding>();

        #endregion

        /// <summary>
        /// Loads the bindings of the modules.
        /// </summary>
        /// <param name="modules">the modules</param>
        public StandardKernel(params INinjectModule[] modules)
        {
            foreach (INinjectModule module in modules)
            {
                module.OnLoad(this);
            }
        }

        #region Public Methods

        public BindingBuilder<T> Bind<T>()
        {
            CBinding cBinding = new CBinding { Service = typeof(T), Implementation = typeof(T) };
            m_lstBindings.Add(cBinding);
            return new BindingBuilder<T>(cBinding);
        }

        public object Get(Type service)
        {
            CBinding cBinding = m_lstBindings.FirstOrDefault(binding => binding.Service == service);
            if (cBinding != null)
            {
                return objResolve(cBinding);
            }
            throw new InvalidOperationException("No binding for " + service.FullName);
        }

        public IEnumerable<object> GetAll(Type service)
        {
            return m_lstBindings.Where(binding => binding.Service == service).Select(objResolve).ToList();
        }

        /// <summary>
        /// Nothing to do: this container injects through constructors only, and an object built
        /// elsewhere has no constructor left to run.
        /// </summary>
        public void Inject(object instance)
        {
        }

        /// <summary>
        /// Disposes the singleton instances it built.
        /// </summary>
        public void Dispose()
        {
            foreach (CBinding cBinding in m_lstBindings)
            {
                IDisposable disposable = cBinding.Instance as IDisposable;
                cBinding.Instance = null;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary> The instance of a binding: the kept one of a singleton, else a new one </summary>
        private object objResolve(CBinding cBinding)
        {
            if (cBinding.Instance != null)
            {
                return cBinding.Instance;
            }
            object instance = objBuild(cBinding.Implementation);
            if (cBinding.bSingleton)
            {
                cBinding.Instance = instance;
            }
            return instance;
        }

        /// <summary> Builds a class through its public constructor with the most parameters </summary>
        private object objBuild(Type type)
        {
            System.Reflection.ConstructorInfo constructor = type.GetConstructors()
                .OrderByDescending(ctor => ctor.GetParameters().Length).FirstOrDefault();
            if (constructor == null)
            {
                throw new InvalidOperationException(type.FullName + " has no public constructor");
            }
            return constructor.Invoke(constructor.GetParameters().Select(parameter => Get(parameter.ParameterType)).ToArray());
        }

        #endregion
    }

    /// <summary>
    /// One binding: a service, its implementation and its scope.
    /// </summary>
    internal class CBinding
    {
        public Type Service;
        public Type Implementation;
        public bool bSingleton;
        public object Instance;
    }

    /// <summary>
    /// Bind&lt;T&gt;().To&lt;TImplementation&gt;().InSingletonScope().Named(name).
    /// </summary>
    public class BindingBuilder<T>
    {
        private readonly CBinding m_cBinding;

        internal BindingBuilder(CBinding cBinding)
        {
            m_cBinding = cBinding;
        }

        /// <summary> The class built for the service </summary>
        public BindingBuilder<T> To<TImplementation>() where TImplementation : T
        {
            m_cBinding.Implementation = typeof(TImplementation);
            return this;
        }

        /// <summary> One instance for the kernel's life </summary>
        public BindingBuilder<T> InSingletonScope()
        {
            m_cBinding.bSingleton = true;
            return this;
        }

        /// <summary> The binding's name, which nothing here reads </summary>
        public BindingBuilder<T> Named(string name)
        {
            return this;
        }
    }
}
