namespace MeldeRix.OpenGl
{
    public partial class WireframeGeometryRenderer
    {
        /// <summary>Draws the polylines vertex by vertex, each as a line strip.</summary>
        private void DrawUsingGlVertex()
        {
            foreach (InteropPolylineF line in geometry.PolyLines)
            {
                global::Module1.aqso();
                global::Module1.aqsn();
                foreach (Vectorf p in line.Points)
                {
                    global::Module1.glVertex3f(p.X, p.Y, p.Z);
                }
            }
        }
    }
}
