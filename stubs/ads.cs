// Stand-in for the advertisement panel (ads): an ad service these machines do not reach, so the panel stays empty.
using System.Windows.Forms;

namespace ads {
	public class ads : UserControl {
	}
}
