/*
 * Hands out one shared Form1, building a new one on first access and again whenever the previous
 * one has been disposed, so a closed window gets replaced.
 */
namespace MiviVio.My
{
    // The Visual Basic default form instance that Form1.Main runs
    internal static class MyProject
    {
        internal static class Forms
        {
            static Form1 m_Form1;

            public static Form1 Form1
            {
                get
                {
                    if (m_Form1 == null || m_Form1.IsDisposed)
                    {
                        m_Form1 = new Form1();
                    }
                    return m_Form1;
                }
            }
        }
    }
}
