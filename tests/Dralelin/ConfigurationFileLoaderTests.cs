/*
 * Checks that DralelinConfigurationFileLoader writes and reads XML config files in the folder
 * given by HardcodedDralelinConfigurationFolder. A missing file yields null, and loading throws
 * when a schema is given and the file breaks it.
 */
using Dralelin.Infrastructure.Configuration;
using Xunit;

namespace Tests.Dralelin;

public class ConfigurationFileLoaderTests
{
    public class SampleConfig
    {
        public string Name { get; set; } = string.Empty;
        public int Port { get; set; }
    }

    [Fact]
    public void XmlConfigRoundTripsAndAMissingFileGivesNull()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var loader = new DralelinConfigurationFileLoader(new HardcodedDralelinConfigurationFolder(folder));

        loader.SaveToXmlFile(new SampleConfig { Name = "Abo", Port = 5001 }, "sample.xml");
        var loaded = loader.LoadFromXmlFile<SampleConfig>("sample.xml");

        Assert.Equal("Abo", loaded.Name);
        Assert.Equal(5001, loaded.Port);
        Assert.Null(loader.LoadFromXmlFile<SampleConfig>("missing.xml"));
    }

    [Fact]
    public void AConfigThatFailsItsSchemaIsRefused()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        // Port holds "x", which the schema's xs:int type rejects.
        File.WriteAllText(Path.Combine(folder, "sample.xml"), "<SampleConfig><Name>Abo</Name><Port>x</Port></SampleConfig>");
        File.WriteAllText(Path.Combine(folder, "sample.xsd"),
            "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='SampleConfig'><xs:complexType><xs:sequence>" +
            "<xs:element name='Name' type='xs:string'/><xs:element name='Port' type='xs:int'/></xs:sequence></xs:complexType></xs:element></xs:schema>");
        var loader = new DralelinConfigurationFileLoader(new HardcodedDralelinConfigurationFolder(folder));

        // Assert.Throws matches the exact type, so the loader must throw Exception itself and not
        // a subclass.
        Assert.Throws<Exception>(() => loader.LoadFromXmlFile<SampleConfig>("sample.xml", "sample.xsd"));
    }
}
