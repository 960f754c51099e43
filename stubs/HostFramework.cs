// Stand-in for the host editor's framework (Common, UICommon, Tomato), with its part of loading a module.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using Tomato.Modularity;
using UnityEngine;

namespace Common
{
    public enum RuntimeMode
    {
        Edit,
        Run
    }

    public interface IRuntime
    {
        RuntimeMode Mode { get; set; }

        event Action<RuntimeMode> RuntimeContextChangedEvent;
    }

    public class Runtime : IRuntime
    {
        private RuntimeMode _mode;

        public event Action<RuntimeMode> RuntimeContextChangedEvent;

        public RuntimeMode Mode { get { return _mode; } set { _mode = value; RuntimeContextChangedEvent?.Invoke(value); } }
    }

    public static class ResourceLoader
    {
        public static Texture2D GetThumbnail(string type) => new Texture2D { name = type };
    }
}

namespace Common._3dpControl
{
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(Type service, object key)
        {
            Service = service;
            Key = key;
        }

        public Type Service { get; }

        public object Key { get; }
    }

    public class ControlCatalogAttribute : Attribute
    {
        public enum CatalogType
        {
            Advanced
        }

        public CatalogType Type { get; set; }
    }

    public interface IControl
    {
    }

    public interface IControlInfo
    {
        string ControlName { get; }
        Texture2D ThumbnailTexture { get; }
        string Tooltip { get; }
        string Type { get; }
    }

    public interface IControlFactory
    {
        IControl Create();
        IControl Mount(GameObject control);
    }

    public class Control : MonoBehaviour, IControl
    {
        private void Awake() => OnAwake();

        private void Start() => OnStart();

        protected virtual void OnAwake()
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnDestroy()
        {
        }
    }

    public static class ControlExtensions
    {
        public static T AddComponentAndInitialize<T>(this GameObject gameObject) where T : Control, new() => gameObject.AddComponent<T>();
    }

    public abstract class ControlCreator
    {
        public abstract GameObject Create();
    }

    public abstract class SkinSuiteBase
    {
        public virtual string DefaultIdentifier { get; set; }

        // Which suite went to which part, nested ones included.
        public List<(GameObject Part, SkinSuiteBase Suite)> Parts { get; } = new List<(GameObject Part, SkinSuiteBase Suite)>();

        public void Apply(GameObject target)
        {
            Parts.Clear();
            OnApply(target);
        }

        protected virtual void OnApply(GameObject target)
        {
        }

        protected void RegisterAsSkin(GameObject part, SkinSuiteBase suite)
        {
            suite.Apply(part);
            Parts.Add((part, suite));
            Parts.AddRange(suite.Parts);
        }
    }

    public static class DependencyInjection
    {
        public static IContainer Container { get; private set; }

        public static void Load(params Assembly[] modules)
        {
            var types = modules.Append(typeof(DependencyInjection).Assembly).SelectMany(a => a.GetTypes()).ToList();
            var builder = new ContainerBuilder();
            builder.RegisterType<Runtime>().As<IRuntime>().SingleInstance();
            foreach (var type in types)
            {
                foreach (var register in type.GetCustomAttributes<RegisterAttribute>())
                    builder.RegisterType(type).Keyed(register.Key, register.Service);
            }
            foreach (var control in typeof(DependencyInjection).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Control))))
                builder.RegisterType(typeof(StandInFactory<>).MakeGenericType(control)).Keyed(control.Name, typeof(IControlFactory));
            Container = builder.Build();
            foreach (var type in types.Where(t => t.GetCustomAttribute<ModuleAttribute>()?.OnDemand == false))
                ((IModule)Activator.CreateInstance(type)).Initialize(null);
        }
    }
}

namespace UICommon._3dpControl
{
    public class ButtonSkinDefine
    {
        public string Normal { get; set; }
        public string Highlight { get; set; }
        public string Pressed { get; set; }
        public string Disable { get; set; }
    }

    public class InputFieldSkinDefine : ButtonSkinDefine
    {
    }
}

namespace Tomato.Modularity
{
    public class ModuleAttribute : Attribute
    {
        public string ModuleName { get; set; }

        public bool OnDemand { get; set; }
    }

    public interface IModule
    {
        void Initialize(object parameter);
    }
}

namespace Tomato.Exceptions
{
    public class NotFoundComponentException : Exception
    {
        public NotFoundComponentException(string name) : base(name + " not found")
        {
        }
    }
}
