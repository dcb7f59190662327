/*
 * A base UserControl that binds itself and its logical descendants to a provider platform and
 * gives each platform a lazily built DI container. Activate walks a collection: objects that are
 * ISchemaBaseControl get their Platform set, and other DependencyObjects are searched through
 * their logical children. Changing Platform replaces the container holder, activates the children,
 * and then calls OnDIContainerActivated.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Collections;

using Quest.Schema.Common.Interfaces;
using Quest.Shared;
using Quest.Shared.DependencyInjection;
using Quest.Shared.Memorizing;
using Quest.Schema.Common.UI.Interfaces;

namespace Quest.Schema.Common.UI.WPF
{
 public class SchemaBaseWPFControl : UserControl, IDependencyInjectionHolder, ISchemaBaseControl, IProviderPlatformHolder
 {
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private ThreadSafeObjectHolder<DependencyInjectionContainer> m_diContainer;

  private ProviderPlatforms m_platform;

  public static void Activate(ProviderPlatforms platform, params object[] collection)
  {
   Activate(platform, collection as IEnumerable);
  }

  /// <summary>
  /// Recursion stops at each ISchemaBaseControl, whose own Platform setter activates its subtree;
  /// items that are neither are skipped.
  /// </summary>
  public static void Activate(ProviderPlatforms platform, IEnumerable collection)
  {
   ISchemaBaseControl ctrl;
   DependencyObject depObj;

   foreach (var obj in collection)
   {
    ctrl = obj as ISchemaBaseControl;

    if (!ReferenceEquals(ctrl, null))
    {
     ctrl.Platform = platform;
    }
    else
    {
     depObj = obj as DependencyObject;

     if (!ReferenceEquals(depObj, null))
      Activate(platform, LogicalTreeHelper.GetChildren(depObj));
    }
   }
  }

  public SchemaBaseWPFControl()
  {
   // The container is created lazily for the platform that is current at first access, so reading
   // DIContainer before Platform is set uses the default value; a new platform gets a new holder.
   m_diContainer = new ThreadSafeObjectHolder<DependencyInjectionContainer>(() => GlobalServices.GetContainer(m_platform));
  }

  public DependencyInjectionContainer DIContainer
  {
   [DebuggerStepThrough]
   get { return m_diContainer.Value; }
  }

  public bool DIContainerInitialized
  {
   get { return m_diContainer.IsInitialized; }
  }

  [Browsable(false)]
  public ProviderPlatforms Platform
  {
   [DebuggerStepThrough]
   get { return m_platform; }

   internal set
   {
    // Setting the same platform again does nothing, so the tree is not walked twice and the
    // container is not replaced.
    if (m_platform != value)
    {
     m_platform = value;
     m_diContainer = new ThreadSafeObjectHolder<DependencyInjectionContainer>(() => GlobalServices.GetContainer(m_platform));

     this.PlatformActivate();
    }
   }
  }

  ProviderPlatforms ISchemaBaseControl.Platform
  {
   [DebuggerStepThrough]
   get { return Platform; }

   [DebuggerStepThrough]
   set { Platform = value; }
  }

  /// <summary>
  /// An empty hook that runs after every child has received the new platform.
  /// </summary>
  protected virtual void OnDIContainerActivated()
  {
  }

  /// <summary>
  /// Children are activated before the hook, so an override sees them already on the new platform.
  /// </summary>
  private void PlatformActivate()
  {
   Activate(Platform, LogicalTreeHelper.GetChildren(this));

   this.OnDIContainerActivated();
  }
 }
}
