namespace LCDClock.My
{
    internal static class MyProject
    {
        internal static class Forms
        {
            private static Form1 m_Form1;

            // The program's default instance of the clock window: made on first use, and made
            // anew once it has been disposed.
            public static Form1 Form1
            {
                get
                {
                    if (m_Form1 is null || m_Form1.IsDisposed)
                    {
                        m_Form1 = new Form1();
                    }

                    return m_Form1;
                }
            }
        }
    }
}
