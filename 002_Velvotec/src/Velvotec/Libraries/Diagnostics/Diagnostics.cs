namespace Velvotec.Libraries.Diagnostics
{
	// Manager がこの名前空間を取り込みますが、BPMCalculator が使う型はまだありません。
}
