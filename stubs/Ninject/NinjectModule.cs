// Stand-in for Ninject's modules (INinjectModule, NinjectModule), which are not served: written from
// this project's caller (VirtualExpression's VirtualBinding).
namespace Ninject.Modules
{
    /// <summary>
    /// A set of bindings loaded into a kernel.
    /// </summary>
    public interface INinjectModule
    {
        /// <summary> Loads the bindings into the kernel </summary>
        void OnLoad(IKernel kernel);
    }

    /// <summary>
    /// A module whose Load makes its bindings with Bind&lt;T&gt;().
    /// </summary>
    public abstract class NinjectModule : INinjectModule
    {
        /// <summary> The kernel being loaded </summary>
        private IKernel m_Kernel;

        /// <summary> Makes the bindings </summary>
        public abstract void Load();

        public void OnLoad(IKernel kernel)
        {
            m_Kernel = kernel;
            Load();
        }

        /// <summary> Starts a binding of a service in the kernel being loaded </summary>
        protected BindingBuilder<T> Bind<T>()
        {
            return m_Kernel.Bind<T>();
        }
    }
}
