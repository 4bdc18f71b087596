/*
 * Template editor bound by Activate to a road, Hal and station and released by Deactivate;
 * GetTemplateList fills a caller-supplied list.
 */
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IKeyInRoadTemplateEditor
	{
		string GetTemplateName();

		void GetTemplateList(List<string> listOfTemplates);

		void UpdateTemplateName(string name);

		bool ExportTemplate(string name, double dStartStation);

		bool ImportTemplate(string name);

		void DeleteTemplate();

		void DeleteXLinesAtStation();

		void UpdateXLinesAtStation();

		bool AddXSection(IGCXSection xsection);

		bool Activate(int nRoadId, int nHal, double dStation);

		void Deactivate();
	}
}
