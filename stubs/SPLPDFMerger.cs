// Stand-in for the SPLPDFMerger library (not available here): a Project holds ProjectParts (PDF
// files with their pages) and PdfSplitterMerger copies the chosen pages of each part, in the order
// added, into one PDF written to the output stream. The PDF work is done by PDFsharp.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace SPLPDFMerger
{
    public class Project
    {
        public Project(string name) { Name = name; }

        public string Name { get; set; }
        public List<ProjectPart> Parts { get; } = new List<ProjectPart>();
    }

    public class ProjectPart
    {
        /// <summary>The PDF file of this part.</summary>
        public string path { get; private set; }
        /// <summary>Zero-based numbers of the pages taken from the file: all of them after Load.</summary>
        public int[] Pages { get; set; } = new int[0];
        /// <summary>An item showing the file name, whose Tag is this part.</summary>
        public ListViewItem ListViewItem => new ListViewItem(Path.GetFileName(path)) { Tag = this };

        /// <summary>Reads the PDF at fileName and selects all its pages.</summary>
        public void Load(string fileName)
        {
            using (PdfDocument document = PdfReader.Open(fileName, PdfDocumentOpenMode.Import))
            {
                Pages = new int[document.PageCount];
                for (int i = 0; i < Pages.Length; i++) Pages[i] = i;
            }
            path = fileName;
        }
    }

    public class PdfSplitterMerger
    {
        private readonly Stream output;
        private readonly PdfDocument merged = new PdfDocument();

        public PdfSplitterMerger(Stream output) { this.output = output; }

        /// <summary>Copies the given pages of the PDF in input to the end of the merged document.</summary>
        public void Add(Stream input, int[] pages)
        {
            using (PdfDocument document = PdfReader.Open(input, PdfDocumentOpenMode.Import))
                foreach (int page in pages)
                    merged.AddPage(document.Pages[page]);
        }

        /// <summary>Writes the merged document to the output stream, which stays open.</summary>
        public void Finish()
        {
            merged.Save(output, false);
            merged.Dispose();
        }
    }
}
