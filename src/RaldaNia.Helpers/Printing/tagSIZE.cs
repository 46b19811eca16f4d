/*
 * Holds a width and height as two signed 32-bit integers, cx then cy.
 */
namespace RaldaNia.Helpers.Printing {
    public struct tagSIZE {
        public int cx;
        public int cy;
    }
}
