/*
 * Static help texts for the user interface, with lines separated by carriage return and line feed.
 */
namespace EvsaRex
{
	public static class Readme
	{
		/// <summary>
		/// Returns a German description of the file loader, followed by the file names it supports.
		/// </summary>
		public static string ReadmeStringFileDownloader()
		{	
			string redmestring = "TALVIRIO File Loader\r\n\r\nEin Programm zum automatisierten Download bestimmter Dateien von TALVIRIO Geräten.\r\n\r\nUnterstützte TALVIRIO Geräte: U-Serie, QAMBOX.\r\nUnterstützte Dateien: \r\n- module.xml;\r\n- modules.xml;\r\n- status.xml;\r\n- settings.xml;\r\n- module_status.xml;\r\n- module_settings.xml;\r\n- box_configuration.xml;\r\n- qam_box_printinfo.html;\r\n- tv_program_printinfo.html;\r\n- radio_program_printinfo.html;\r\n- fm_program_printinfo.html;\r\n- lcn_table_printinfo.html;\r\n- log.csv; ";
			return redmestring;
		}
		/// <summary>
		/// Returns English help with one section for the file downloader and one for the XML
		/// worker.
		/// </summary>
		public static string ReadmeHelper()
		{	
			string redmestring = "This program helps you to work with TALVIRIO devices (U-series and QAMBOX).\r\n\r\nFILE DOWNLOADER:\r\nYou can access the device via management IP or URL and \r\ndownload some basic files into a folder.\r\nBasic files are settings.xml, status.xml, log.csv and other.\r\n\r\nXML WORKER:\r\nChange/manipulate existing <settings.xml> like \r\nRenumbering SPTS (change multicast IP addresses) on EdgeStreamer or \r\nChange service thresholds on U159.\r\n\r\nFuture releases will implement more functions.";
			return redmestring;
		}

		/// <summary>
		/// Returns the English welcome text, which describes device reading and a headend overview
		/// that can be copied into a spreadsheet.
		/// </summary>
		public static string Welcome()
		{
			string redmestring = "This program helps you to work with TALVIRIO devices (U-series and QAMBOX).\r\n\r\nREAD DEVICE\r\nYou can access the device via management IP or URL and \r\ndownload some basic files into a folder.\r\nBasic files are settings.xml, status.xml, box_configuration.xml and other.\r\n\r\nOVERVIEW:\r\nAfter reading the devices you have an overview of the HeadEnd, \r\nwhich you can copy into Excel or similar programm to create a documentation.\r\n\r\nFuture releases will implement more functions.";
			return redmestring;
		}
	}
}
