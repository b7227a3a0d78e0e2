/*
 * Checks FormsCollection add, lookup by Name and remove, and that three event wrappers hand their
 * arguments to a subscriber.
 */
using System;
using System.Windows.Forms;
using SybeLix;
using Xunit;

namespace SybeLix.Tests
{
    public class FormsAndEventsTests
    {
        [Fact]
        public void FormsCollectionAddFindRemove()
        {
            FormsCollection forms = new FormsCollection();
            using (Form frm = new Form { Name = "frmReservations" })
            {
                // Add returns the same form, and IsFormOpen returns the form with that Name or
                // null.
                Assert.Same(frm, forms.Add(frm));
                Assert.Same(frm, forms.IsFormOpen("frmReservations"));
                Assert.Null(forms.IsFormOpen("frmReception"));

                // After Remove the name no longer resolves, though the form object still exists.
                forms.Remove(frm);
                Assert.Null(forms.IsFormOpen("frmReservations"));
            }
        }

        [Fact]
        public void EventsHandArgumentsToSubscriber()
        {
            object oData = null;
            string sGot = "";

            CResChangedEvent resChanged = new CResChangedEvent();
            // Raising before any subscriber is attached must not throw.
            resChanged.RaiseEvent(EventArgs.Empty);
            // The handler receives plain EventArgs and casts them to the generic args to read
            // Data.
            resChanged.ResChangedEvent += e => oData = ((CResChangedEventArgs<int>)e).Data;
            resChanged.RaiseEvent(new CResChangedEventArgs<int>(42));
            Assert.Equal(42, oData);

            CDisplayConnectToServer_Event connect = new CDisplayConnectToServer_Event();
            connect.RaiseEvent(true, true);
            connect.DisplayConnectToServer_Event += (bShow, bError) => sGot = bShow + "," + bError;
            connect.RaiseEvent(true, false);
            Assert.Equal("True,False", sGot);

            CGeneralEvent general = new CGeneralEvent();
            general.RaiseEvent("x", "y");
            general.GeneralEvent_Event += (sDesc, sParam) => sGot = sDesc + "," + sParam;
            general.RaiseEvent("Room", "12");
            Assert.Equal("Room,12", sGot);
        }
    }
}
