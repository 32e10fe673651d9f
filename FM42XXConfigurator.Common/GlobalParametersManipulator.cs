namespace FM42XXConfigurator.Common
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;

    /// <summary>
    /// A helper class that performs serialization, deserialization and validation of the <see cref="GlobalParameters"/>
    /// class
    /// </summary>
    public class GlobalParametersManipulator
    {
        private readonly XmlReaderSettings xmlReaderSettings;

        private readonly XmlWriterSettings xmlWriterSettings;

        private bool validationErrorsEncountered;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalParametersManipulator"/> class.
        /// </summary>
        public GlobalParametersManipulator()
        {
            this.xmlReaderSettings = new XmlReaderSettings();

            // The schema is loaded here, so it must exist when this object is constructed.
            this.xmlReaderSettings.Schemas.Add(null, GlobalParametersManipulator.Schema);

            this.xmlReaderSettings.ValidationType = ValidationType.Schema;
            // Warnings also set the flag, so a file that only draws a schema warning is rejected
            // as well.
            this.xmlReaderSettings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            this.xmlReaderSettings.ValidationEventHandler += this.xmlReaderSettings_ValidationEventHandler;

            this.xmlWriterSettings = new XmlWriterSettings();
            // Entitized newlines keep line breaks in values intact when the file is read back.
            this.xmlWriterSettings.NewLineHandling = NewLineHandling.Entitize;
            this.xmlWriterSettings.Indent = true;
        }

        private void xmlReaderSettings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            this.validationErrorsEncountered = true;
        }

        /// <summary>
        /// Attempts to read a <see cref="GlobalParameters"/> from an XML file and validate it with the shema
        /// </summary>
        /// <param name="filename"> The filename </param>
        /// <returns> The <see cref="GlobalParameters"/> on success; <see langword="null"/> on failure </returns>
        public GlobalParameters ReadFile(string filename)
        {
            if (!File.Exists(filename))
            {
                return null;
            }

            // The handler only ever sets this flag, and the instance's settings are reused across
            // reads, so it must be cleared before each read or an earlier invalid file would
            // reject every later one.
            this.validationErrorsEncountered = false;

            GlobalParameters parameters = new GlobalParameters();
            // Errors opening the file are outside the try and reach the caller.
            using (Stream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                using (XmlReader xmlReader = XmlReader.Create(fileStream, this.xmlReaderSettings))
                {
                    try
                    {
                        parameters.ReadXml(xmlReader);
                    }
                    catch (Exception)
                    {
                        xmlReader.Close();
                        fileStream.Close();
                        return null;
                    }
                }
            }

            // With a handler attached, schema problems are reported to it rather than thrown, so
            // this check is what turns an invalid file into null.
            if (this.validationErrorsEncountered)
            {
                return null;
            }

            return parameters;
        }

        /// <summary>
        /// Writes the <see cref="GlobalParameters"/> to an XML file
        /// </summary>
        /// <param name="parameters">
        /// The <see cref="GlobalParameters"/>
        /// </param>
        /// <param name="filename">
        /// The filename
        /// </param>
        public void WriteFile(GlobalParameters parameters, string filename)
        {
            using (XmlWriter writer = XmlWriter.Create(filename, this.xmlWriterSettings))
            {
                parameters.WriteXml(writer);
            }
        }

        /// <summary>
        /// Gets the absolute path of the schema
        /// </summary>
        public static string Schema
        {
            get
            {
                // Uses the program's directory rather than the working directory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GlobalParameters.xsd");
            }
        }
    }
}
