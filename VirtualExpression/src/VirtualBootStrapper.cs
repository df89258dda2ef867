/*
 * Starts a Caliburn.Micro WPF application whose root view model is CMainWindowViewModel, and sends
 * all of the framework's object creation through a Ninject kernel. Configure builds the kernel
 * from the VirtualBinding module. GetInstance, GetAllInstances and BuildUp each forward to that
 * kernel, so they rely on Configure having run first. OnStartup checks the runtime version before
 * handing control to the base startup, and OnExit and Dispose both release the kernel.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using Caliburn.Micro;
using Ninject;
using VirtualExpression.ViewModels;

namespace VirtualExpression
{
    /// <summary>
    /// Hidden from COM; owns the kernel for the application's lifetime and follows the standard
    /// dispose pattern with a finalizer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class VirtualBootStrapper : Bootstrapper<CMainWindowViewModel>, IDisposable
    {
        #region Private Members

        /// <summary> 内核变量 </summary>
        private IKernel m_Ikernel;

        /// <summary> 是否已释放 </summary>
        private bool m_bDisposed;

        #endregion

        /// <summary> 构造函数 </summary>
        public VirtualBootStrapper()
            : base(true)
        {
        }

        #region Protected Member

        /// <summary> 释放函数 </summary>
        /// <param name="bDisposing">参数</param>
        protected virtual void Dispose(bool bDisposing)
        {
            // The flag turns every Dispose call after the first into a no-op.
            if (!m_bDisposed)
            {
                // The kernel is a managed object, so it is released only on explicit disposal and
                // never from the finalizer.
                if (bDisposing)
                {
                    if (m_Ikernel != null)
                    {
                        m_Ikernel.Dispose();
                        m_Ikernel = null;
                    }
                }
                m_bDisposed = true;
            }
        }

        /// <summary> CLR版本检查 </summary>
        protected bool IsCLROk()
        {
            // Only a major number of at least 4 and a build of at least 30319 decide the result,
            // because the zero checks hold for any version; 4.0.30319 passes, while 2.0.50727
            // fails on the major number.
            if (0 <= Environment.Version.Major
                && 4 <= Environment.Version.Major
                && 0 <= Environment.Version.Minor
                && 30319 <= Environment.Version.Build)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Disposable

        /// <summary> 释放 </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary> 析构函数 </summary>
        ~VirtualBootStrapper()
        {
            this.Dispose(false);
        }

        #endregion
        /// <summary>
        /// 创建内核
        /// </summary>
        protected override void Configure()
        {
            m_Ikernel = new StandardKernel(new VirtualBinding());
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        protected override void OnStartup(object sender, StartupEventArgs e)
        {
            //CLR检查		
            if (!IsCLROk())
            {
                const string MessageBoxText = "This Application requires the .Net Framework 4 or higher!\nPlease install the latest version from http://www.microsoft.com/NET/\n";
                const string title = "Error";
                MessageBox.Show(MessageBoxText, title, MessageBoxButton.OK, MessageBoxImage.Error);
                // Requests shutdown with exit code 1 once the user dismisses the error box.
                Application.Current.Shutdown(1);
            }
            base.OnStartup(sender, e);
        }
        /// <summary>
        /// 程序集选择
        /// </summary>
        /// <returns>程序集</returns>
        protected override IEnumerable<Assembly> SelectAssemblies()
        {
            // Caliburn.Micro searches these assemblies for views and view models; Assembly.Load
            // throws if any named assembly cannot be found.
            return new[]{
                Assembly.GetExecutingAssembly(),
                Assembly.Load("VirtualExpression"),
                Assembly.Load("VirtualUserControlLib"),
                Assembly.Load("IOModuleLib"),
                Assembly.Load("TestHarnessLib")
            };
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        protected override void OnExit(object sender, EventArgs e)
        {
            if (null != m_Ikernel)
            {
                // The kernel is disposed before the base exit handling runs.
                m_Ikernel.Dispose();
            }
            base.OnExit(sender, e);
        }
        /// <summary>
        /// 获取对象
        /// </summary>
        /// <param name="service">服务名称</param>
        /// <param name="key">关键参数</param>
        /// <returns>返回对象</returns>
        protected override object GetInstance(Type service, string key)
        {
            // The key argument is ignored, so resolution goes by type alone; a null type raises
            // ArgumentNullException instead of reaching the kernel.
            if (null != service)
            {
                return m_Ikernel.Get(service);
            }
            throw new ArgumentNullException("service");
        }
        /// <summary>
        /// 获取所有对象
        /// </summary>
        /// <param name="service">服务名称</param>
        /// <returns>所有对象</returns>
        protected override IEnumerable<object> GetAllInstances(Type service)
        {
            // Returns every instance the kernel can produce for the bindings registered for this
            // type.
            return m_Ikernel.GetAll(service);
        }
        /// <summary>
        /// 应用对象
        /// </summary>
        /// <param name="instance">对象</param>
        protected override void BuildUp(object instance)
        {
            // Applies the kernel's injection to an object that already exists but was not created
            // by the kernel.
            m_Ikernel.Inject(instance);
        }
    }
}
