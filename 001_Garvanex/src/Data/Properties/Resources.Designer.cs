// Typed access to the texts in Resources.resx.
namespace Garvanex.Data.Properties
{
    using System.Globalization;
    using System.Resources;

    public class Resources
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Garvanex.Data.Properties.Resources", typeof(Resources).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string ServerStorage_Default => ResourceManager.GetString(nameof(ServerStorage_Default), Culture);
    }
}
