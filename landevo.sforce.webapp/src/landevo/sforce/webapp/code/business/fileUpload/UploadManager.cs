using System;
using System.Configuration;
using System.Web.Configuration;

namespace landevo.sforce.webapp.code.business.fileUpload
{
	/// <summary>
	/// Writes the files of a multipart upload as they arrive (the upload module's processor).
	/// </summary>
	public interface IFileProcessor
	{
	}

	/// <summary>
	/// Settings of the upload module: section "uploadModule" of web.config, e.g.
	/// &lt;uploadModule lengthExceededHttpCode="400" processorType="..." /&gt;.
	/// </summary>
	public class UploadConfigurationSection : ConfigurationSection
	{
		[ConfigurationProperty("lengthExceededHttpCode", DefaultValue = 400)]
		public int LengthExceededHttpCode
		{
			get { return (int)this["lengthExceededHttpCode"]; }
		}

		[ConfigurationProperty("processorType", DefaultValue = "")]
		public string ProcessorType
		{
			get { return (string)this["processorType"]; }
		}

		public static UploadConfigurationSection GetConfig()
		{
			return WebConfigurationManager.GetSection("uploadModule") as UploadConfigurationSection;
		}
	}

	/// <summary>
	/// Makes the processor that the configuration names; null when none is configured.
	/// </summary>
	public class UploadManager
	{
		public static readonly UploadManager Instance = new UploadManager();

		public IFileProcessor GetProcessor()
		{
			UploadConfigurationSection config = UploadConfigurationSection.GetConfig();
			if (config == null || string.IsNullOrEmpty(config.ProcessorType))
				return null;
			return (IFileProcessor)Activator.CreateInstance(Type.GetType(config.ProcessorType, true));
		}
	}
}
