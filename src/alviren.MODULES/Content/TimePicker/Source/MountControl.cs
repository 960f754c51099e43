/*
 * Resolves the control factory registered under the given key in the shared container and mounts
 * it onto an existing template object, throwing NotFoundComponentException when resolution yields
 * null.
 */
using Autofac;
using Common._3dpControl;
using Tomato.Exceptions;
using UnityEngine;

namespace TimePickerControl
{
    internal class MountControl
    {
        public static IControl Mount(GameObject controlTemplate, string name)
        {
            var controlFactory = DependencyInjection.Container.ResolveKeyed<IControlFactory>(name);
            if (controlFactory == null)
            {
                throw new NotFoundComponentException(nameof(controlFactory));
            }

            return controlFactory.Mount(controlTemplate);
        }
    }
}
