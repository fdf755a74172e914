/*
 * Adapts an Autofac ContainerBuilder to IDralelinContainerBuilder, registering a given object as
 * one shared instance that resolves both as its own type and as each interface it implements.
 */
using Autofac;

using Briraria.Diagnostics;

namespace Dralelin.Infrastructure.License;

public sealed class DralelinAutofacContainerBuilder : IDralelinContainerBuilder
{
    private readonly ContainerBuilder builder;

    public DralelinAutofacContainerBuilder(ContainerBuilder builder)
    {
        Assert.NotNull(builder, nameof(builder));

        this.builder = builder;
    }

    public void RegisterSingleInstance(object instance)
    {
        builder.RegisterInstance(instance).AsImplementedInterfaces().AsSelf().SingleInstance();
    }
}
