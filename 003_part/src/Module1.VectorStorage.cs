/*
 * Manages three-word headers that describe native arrays: a block start at offset 0, a second
 * pointer at offset 4 and a block end at offset 8. Pointers are cast through int, so the code
 * assumes 4-byte addresses. Release methods give the whole block from offset 0 to offset 8 back
 * through DeallocateBytes and then zero all three words, so calling a release again does nothing.
 * Where elements hold their own resources, the release first walks the elements from offset 0 up
 * to offset 4 and calls a cleanup on each one. Reserve methods zero the header, pass counts too
 * large for a 32-bit byte size to a separate routine, allocate, and point the end word at start
 * plus capacity times element size. The other methods return the addresses of these words, or the
 * header cast to another type, so callers can read and write them in place.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Releases a header whose 4-byte entries own nothing, so no per-entry call is made. A zero
	/// first word means no block is held, and the method returns without touching the header.
	/// </summary>
	internal static unsafe void cda(std.lg* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			// The byte count passed to DeallocateBytes is the full capacity, taken from the end word and not
			// from the last word. The shift and multiply round it down to whole 4-byte entries;
			// for example, 40 bytes means 10 entries, which is 40 bytes.
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Returns true only when the words at offsets 8 and 4 differ. An all-zero header gives false,
	/// and offset 4 at 0x1008 with offset 8 at 0x1010 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cdb(std.lg* h)
	{
		int num;
		if (*(int*)((IntPtr)h + 8) == *(int*)((IntPtr)h + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Returns the address of the word at offset 4, not its value, so the caller can replace that
	/// pointer in place. eno returns the same address.
	/// </summary>
	internal static unsafe MeshTools.Geometry*** cdc(std.nf* h)
	{
		return (MeshTools.Geometry***)((IntPtr)h + 4);
	}

	internal static unsafe MeshTools.Geometry*** eno(std.nf* h)
	{
		return (MeshTools.Geometry***)((IntPtr)h + 4);
	}

	/// <summary>
	/// Returns the address of the first word, as enp does. cde returns the same pointer typed as
	/// std.ng.
	/// </summary>
	internal static unsafe MeshTools.Geometry*** cdd(std.nf* h)
	{
		return (MeshTools.Geometry***)h;
	}

	internal static unsafe MeshTools.Geometry*** enp(std.nf* h)
	{
		return (MeshTools.Geometry***)h;
	}

	internal static unsafe std.ng* cde(std.nf* h)
	{
		return (std.ng*)h;
	}

	/// <summary>
	/// Zeroes the three words and returns the same pointer, so the call can be chained. It frees
	/// nothing, so call it only on raw storage or on a header that has already been released.
	/// </summary>
	internal static unsafe std.nf* cdf(std.nf* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	internal static unsafe void cdg(std.lh* h, MeshTools.Geometry** _First, MeshTools.Geometry** _Last)
	{
	}

	/// <summary>
	/// Same release as cda, applied to a header of 4-byte entries.
	/// </summary>
	internal static unsafe void cdh(std.lh* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Same offset 8 versus offset 4 test as cdb.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cdi(std.lh* h)
	{
		int num;
		if (*(int*)((IntPtr)h + 8) == *(int*)((IntPtr)h + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// cdj returns the address of the word at offset 4, and cdk the address of the word at offset
	/// 0.
	/// </summary>
	internal static unsafe std.lj** cdj(std.nh* h)
	{
		return (std.lj**)((IntPtr)h + 4);
	}

	internal static unsafe std.lj** cdk(std.nh* h)
	{
		return (std.lj**)h;
	}

	internal static unsafe void cdl(std.nh* h)
	{
	}

	/// <summary>
	/// Each 12-byte element from the first word up to the offset-4 word goes to cfk, so slots
	/// between offset 4 and offset 8 are freed without a call. Example: first word 0x2000, offset 4
	/// at 0x2024 and end at 0x2048 give three cfk calls and a 72-byte release.
	/// </summary>
	internal static unsafe void cdm(std.li* h)
	{
		std.lj* begin = (std.lj*)(*(int*)h);
		if (begin != null)
		{
			std.lj* last = (std.lj*)(*(int*)((IntPtr)h + 4));
			std.lj* ptr;
			// The loop stops on equality only, so the offset-4 word must lie a whole number of
			// 12-byte steps past the first word.
			for (ptr = begin; ptr != last; ptr = (std.lj*)((IntPtr)ptr + 12))
			{
				cfk(ptr);
			}
			// The first word is read again after the loop, so the block passed to DeallocateBytes is the one
			// the list holds once cfk has run.
			begin = (std.lj*)(*(int*)h);
			// Dividing and then multiplying by 12 gives capacity × 12 bytes. That is the size cdn
			// asked chj for, because cdn sets the end word to start + capacity × 12.
			DeallocateBytes(begin, (uint)((*(int*)((IntPtr)h + 8) - (int)begin) / 12 * 12));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// The header is zeroed first, so a zero capacity leaves it empty, returns false and allocates
	/// nothing. Otherwise the first word and the offset-4 word both get the new block, and the end
	/// lies capacity × 12 bytes past it; capacity 5 puts the end 60 bytes after the start.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cdn(std.li* h, uint _Newcapacity)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		bool result;
		if (_Newcapacity == 0U)
		{
			result = false;
		}
		else
		{
			// 357913941 × 12 = 4294967292 still fits in 32 bits, and one more element would not.
			// Larger counts reach chg before any allocation, and chi returns the same limit.
			if (_Newcapacity > 357913941U)
			{
				chg();
			}
			// chj receives the header cast to std.lk.
			std.lj* ptr = chj((std.lk*)h, _Newcapacity);
			*(int*)h = (int)ptr;
			*(int*)((IntPtr)h + 4) = (int)ptr;
			*(int*)((IntPtr)h + 8) = (int)_Newcapacity * 12 + (int)ptr;
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Runs cfk on each 12-byte element in [_First, _Last) and frees no memory. The header is left
	/// as it is, and an equal pair does nothing. _Last must be a whole number of 12-byte steps from
	/// _First.
	/// </summary>
	internal static unsafe void cdo(std.li* h, std.lj* _First, std.lj* _Last)
	{
		std.lj* ptr = _First;
		if (_First != _Last)
		{
			std.lj* ptr2;
			do
			{
				cfk(ptr);
				ptr2 = (std.lj*)((IntPtr)ptr + 12);
				ptr = ptr2;
			}
			while (ptr2 != _Last);
		}
	}

	/// <summary>
	/// Forwards to csx, passing destination and count first and the header cast to std.lk last.
	/// </summary>
	internal static unsafe std.lj* cdp(std.li* h, std.lj* _Dest, uint _Count)
	{
		return csx(_Dest, _Count, (std.lk*)h);
	}

	/// <summary>
	/// Zeroes the three words and returns h. cds, ceb, ceq, ceu, cfi, cfq, cfu and cgd do the same
	/// for their own types.
	/// </summary>
	internal static unsafe std.ni* cdq(std.ni* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// Returns h unchanged. _Al is never read.
	/// </summary>
	internal static unsafe std.hj* cdr(std.hj* h, std.hj* _Al)
	{
		return h;
	}

	internal static unsafe std.hi* cds(std.hi* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// cdt returns the address of offset 4, and cdu and ent both return the address of offset 0.
	/// </summary>
	internal static unsafe RenderTools.RenderableObject*** cdt(std.nj* h)
	{
		return (RenderTools.RenderableObject***)((IntPtr)h + 4);
	}

	internal static unsafe RenderTools.RenderableObject*** cdu(std.nj* h)
	{
		return (RenderTools.RenderableObject***)h;
	}

	internal static unsafe RenderTools.RenderableObject*** ent(std.nj* h)
	{
		return (RenderTools.RenderableObject***)h;
	}

	internal static unsafe void cdv(std.ll* h, lm* _First, lm* _Last)
	{
	}

	/// <summary>
	/// Same offset 8 versus offset 4 test as cdb.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cdx(std.ll* h)
	{
		int num;
		if (*(int*)((IntPtr)h + 8) == *(int*)((IntPtr)h + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Zeroes only the first word and returns h. Any bytes after it keep their contents.
	/// </summary>
	internal static unsafe lm* cdy(lm* h)
	{
		*(int*)h = 0;
		return h;
	}

	/// <summary>
	/// cdz returns the address of offset 4, and cea and env both return the address of offset 0.
	/// </summary>
	internal static unsafe FileFormats.ObjectGeometry** cdz(std.nk* h)
	{
		return (FileFormats.ObjectGeometry**)((IntPtr)h + 4);
	}

	internal static unsafe FileFormats.ObjectGeometry** cea(std.nk* h)
	{
		return (FileFormats.ObjectGeometry**)h;
	}

	internal static unsafe FileFormats.ObjectGeometry** env(std.nk* h)
	{
		return (FileFormats.ObjectGeometry**)h;
	}

	internal static unsafe std.nk* ceb(std.nk* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// Each 96-byte element in use is passed to dcx before the block is freed. A first word of
	/// 0x3000 with offset 4 at 0x30C0 gives two dcx calls.
	/// </summary>
	internal static unsafe void cec(std.ln* h)
	{
		FileFormats.ObjectGeometry* begin = (FileFormats.ObjectGeometry*)(*(int*)h);
		if (begin != null)
		{
			FileFormats.ObjectGeometry* last = (FileFormats.ObjectGeometry*)(*(int*)((IntPtr)h + 4));
			FileFormats.ObjectGeometry* ptr;
			for (ptr = begin; ptr != last; ptr = (FileFormats.ObjectGeometry*)((IntPtr)ptr + 96))
			{
				dcx(ptr);
			}
			begin = (FileFormats.ObjectGeometry*)(*(int*)h);
			// 96 is not a power of two, so the byte span is divided rather than shifted, then
			// multiplied back to whole elements.
			DeallocateBytes(begin, (uint)((*(int*)((IntPtr)h + 8) - (int)begin) / 96 * 96));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// ced returns the address of offset 4, and cee and enx both return the address of offset 0.
	/// </summary>
	internal static unsafe std.ha** ced(std.nl* h)
	{
		return (std.ha**)((IntPtr)h + 4);
	}

	internal static unsafe std.ha** cee(std.nl* h)
	{
		return (std.ha**)h;
	}

	internal static unsafe std.ha** enx(std.nl* h)
	{
		return (std.ha**)h;
	}

	/// <summary>
	/// Works like cdn but with 4-byte entries. The limit 1073741823 × 4 = 4294967292 is the largest
	/// size that fits in 32 bits, and larger counts reach VectorTooLong first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ceh(std.gh* h, uint _Newcapacity)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		bool result;
		if (_Newcapacity == 0U)
		{
			result = false;
		}
		else
		{
			if (_Newcapacity > 1073741823U)
			{
				VectorTooLong();
			}
			// bnz gets the header cast to std.hj. With capacity 8, the end word ends up 32 bytes
			// past the start.
			gi* ptr = bnz((std.hj*)h, _Newcapacity);
			*(int*)h = (int)ptr;
			*(int*)((IntPtr)h + 4) = (int)ptr;
			*(int*)((IntPtr)h + 8) = (int)_Newcapacity * 4 + (int)ptr;
			result = true;
		}
		return result;
	}

	/// <summary>
	/// cei, cej, cek, cel, cem, ces, cew, cex and cfa repeat cda's release, each for its own header
	/// type.
	/// </summary>
	internal static unsafe void cei(std.lq* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	internal static unsafe void cej(std.lr* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	internal static unsafe void cek(std.ls* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	internal static unsafe void cel(std.lt* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	internal static unsafe void cem(std.lu* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Each 12-byte std.mc element is released through cey, which frees that element's own block.
	/// The outer block is freed afterwards, so freeing runs inner blocks first, then the outer one.
	/// </summary>
	internal static unsafe void cen(std.lv* h)
	{
		std.mc* begin = (std.mc*)(*(int*)h);
		if (begin != null)
		{
			std.mc* last = (std.mc*)(*(int*)((IntPtr)h + 4));
			std.mc* ptr;
			for (ptr = begin; ptr != last; ptr = (std.mc*)((IntPtr)ptr + 12))
			{
				// cey zeroes the element's words as well, although the whole outer block is
				// released right after the loop.
				cey(ptr);
			}
			begin = (std.mc*)(*(int*)h);
			DeallocateBytes(begin, (uint)((*(int*)((IntPtr)h + 8) - (int)begin) / 12 * 12));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Records are 68 bytes long. Only the part starting 8 bytes into each record is passed to bjn
	/// as a texture descriptor.
	/// </summary>
	internal static unsafe void ceo(std.lw* h)
	{
		FileFormats.C3MFModelXmlWriter.UsedTextureRecord* begin = (FileFormats.C3MFModelXmlWriter.UsedTextureRecord*)(*(int*)h);
		if (begin != null)
		{
			FileFormats.C3MFModelXmlWriter.UsedTextureRecord* last = (FileFormats.C3MFModelXmlWriter.UsedTextureRecord*)(*(int*)((IntPtr)h + 4));
			FileFormats.C3MFModelXmlWriter.UsedTextureRecord* ptr;
			for (ptr = begin; ptr != last; ptr = (FileFormats.C3MFModelXmlWriter.UsedTextureRecord*)((IntPtr)ptr + 68))
			{
				bjn((FileFormats.C3MFTextureDesc*)((IntPtr)ptr + 8));
			}
			begin = (FileFormats.C3MFModelXmlWriter.UsedTextureRecord*)(*(int*)h);
			// The span is divided by 68 and multiplied back, so only whole records are counted;
			// 136 bytes give two records.
			DeallocateBytes(begin, (uint)((*(int*)((IntPtr)h + 8) - (int)begin) / 68 * 68));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	internal static unsafe void cep(std.lx* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	internal static unsafe std.ed* ceq(std.ed* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// Entries are 64 bytes, so the span is shifted by 6 and multiplied by 64. A 200-byte span
	/// yields 3 entries and a 192-byte release.
	/// </summary>
	internal static unsafe void cer(std.di* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 6) * 64));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	internal static unsafe void ces(std.ly* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Returns the header itself as the address of its first word, typed std.gu**.
	/// </summary>
	internal static unsafe std.gu** cet(std.nm* h)
	{
		return (std.gu**)h;
	}

	internal static unsafe std.nm* ceu(std.nm* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// Reinterprets std.nn as std.mc and hands it to cey. std.nn must therefore begin with the same
	/// three words, and its block is freed and those words zeroed.
	/// </summary>
	internal static unsafe void cev(std.nn* h)
	{
		cey((std.mc*)h);
	}

	internal static unsafe void cew(std.ma* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	internal static unsafe void cex(std.mb* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Releases a single std.mc. cen calls it for each element and cev calls it directly. Once it
	/// has run, the first word is zero, so a repeat call skips the release.
	/// </summary>
	internal static unsafe void cey(std.mc* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	internal static unsafe void cfa(std.fp* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// cfb returns the address of offset 4, and cfc and eoa both return the address of offset 0.
	/// </summary>
	internal static unsafe dr** cfb(std.eg* h)
	{
		return (dr**)((IntPtr)h + 4);
	}

	internal static unsafe dr** cfc(std.eg* h)
	{
		return (dr**)h;
	}

	internal static unsafe dr** eoa(std.eg* h)
	{
		return (dr**)h;
	}

	/// <summary>
	/// cfe and eob return the address of offset 4, cff and eoc the address of offset 0, and cfg
	/// returns the header typed as std.np.
	/// </summary>
	internal static unsafe mu** cfe(std.no* h)
	{
		return (mu**)((IntPtr)h + 4);
	}

	internal static unsafe mu** eob(std.no* h)
	{
		return (mu**)((IntPtr)h + 4);
	}

	internal static unsafe mu** cff(std.no* h)
	{
		return (mu**)h;
	}

	internal static unsafe mu** eoc(std.no* h)
	{
		return (mu**)h;
	}

	internal static unsafe std.np* cfg(std.no* h)
	{
		return (std.np*)h;
	}

	internal static unsafe void cfh(std.no* h)
	{
	}

	internal static unsafe std.no* cfi(std.no* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	internal static unsafe void cfj(std.lj* h, mu* _First, mu* _Last)
	{
	}

	/// <summary>
	/// Same offset 8 versus offset 4 test, applied to std.lj, the 12-byte element type that cdm and
	/// cdo step through.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cfm(std.lj* h)
	{
		int num;
		if (*(int*)((IntPtr)h + 8) == *(int*)((IntPtr)h + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// cfn and eoe return the address of offset 4, cfo and eof the address of offset 0, and cfp
	/// returns the header typed as std.nq.
	/// </summary>
	internal static unsafe RenderTools.SceneObject*** cfn(std.eh* h)
	{
		return (RenderTools.SceneObject***)((IntPtr)h + 4);
	}

	internal static unsafe RenderTools.SceneObject*** eoe(std.eh* h)
	{
		return (RenderTools.SceneObject***)((IntPtr)h + 4);
	}

	internal static unsafe RenderTools.SceneObject*** cfo(std.eh* h)
	{
		return (RenderTools.SceneObject***)h;
	}

	internal static unsafe RenderTools.SceneObject*** eof(std.eh* h)
	{
		return (RenderTools.SceneObject***)h;
	}

	internal static unsafe std.nq* cfp(std.eh* h)
	{
		return (std.nq*)h;
	}

	internal static unsafe std.eh* cfq(std.eh* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	internal static unsafe void cfr(std.dt* h, RenderTools.SceneObject** _First, RenderTools.SceneObject** _Last)
	{
	}

	/// <summary>
	/// Same release as cda for std.dt.
	/// </summary>
	internal static unsafe void cfs(std.dt* h)
	{
		uint nextObject = (uint)(*(int*)h);
		if (nextObject != 0U)
		{
			DeallocateBytes((void*)nextObject, (uint)(((int)((uint)(*(int*)((IntPtr)h + 8)) - nextObject) >> 2) * 4));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Same offset 8 versus offset 4 test as cdb.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cft(std.dt* h)
	{
		int num;
		if (*(int*)((IntPtr)h + 8) == *(int*)((IntPtr)h + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	internal static unsafe std.nr* cfu(std.nr* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// Slices are 32 bytes long. The first word of each slice is a buffer released with
	/// _aligned_free, so it must have come from an aligned allocation. The slice array itself is
	/// then freed through DeallocateBytes.
	/// </summary>
	internal static unsafe void cfv(std.mw* h)
	{
		FileFormats.Slice* begin = (FileFormats.Slice*)(*(int*)h);
		if (begin != null)
		{
			FileFormats.Slice* last = (FileFormats.Slice*)(*(int*)((IntPtr)h + 4));
			FileFormats.Slice* ptr;
			// The 32-byte stride matches the shift by 5 used for the release size below.
			for (ptr = begin; ptr != last; ptr = (FileFormats.Slice*)((IntPtr)ptr + 32))
			{
				_aligned_free((void*)(*(int*)ptr));
			}
			begin = (FileFormats.Slice*)(*(int*)h);
			// The shift and multiply give whole slices; a 96-byte span means 3 slices.
			DeallocateBytes(begin, (uint)(((*(int*)((IntPtr)h + 8) - (int)begin) >> 5) * 32));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Descriptors are 28 bytes. dcu is called on each one in use, with 0 as its second argument,
	/// before the array block is freed.
	/// </summary>
	internal static unsafe void cfw(std.mx* h)
	{
		FileFormats.C3MFTextureStreamDesc* begin = (FileFormats.C3MFTextureStreamDesc*)(*(int*)h);
		if (begin != null)
		{
			FileFormats.C3MFTextureStreamDesc* last = (FileFormats.C3MFTextureStreamDesc*)(*(int*)((IntPtr)h + 4));
			FileFormats.C3MFTextureStreamDesc* ptr;
			for (ptr = begin; ptr != last; ptr = (FileFormats.C3MFTextureStreamDesc*)((IntPtr)ptr + 28))
			{
				dcu(ptr, 0U);
			}
			begin = (FileFormats.C3MFTextureStreamDesc*)(*(int*)h);
			DeallocateBytes(begin, (uint)((*(int*)((IntPtr)h + 8) - (int)begin) / 28 * 28));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Each 12-byte std.gu element in use goes to blz before the block is released.
	/// </summary>
	internal static unsafe void cfx(std.lc* h)
	{
		std.gu* begin = (std.gu*)(*(int*)h);
		if (begin != null)
		{
			std.gu* last = (std.gu*)(*(int*)((IntPtr)h + 4));
			std.gu* ptr;
			for (ptr = begin; ptr != last; ptr = (std.gu*)((IntPtr)ptr + 12))
			{
				blz(ptr);
			}
			begin = (std.gu*)(*(int*)h);
			DeallocateBytes(begin, (uint)((*(int*)((IntPtr)h + 8) - (int)begin) / 12 * 12));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Forwards to cth, passing destination and count first and the header cast to std.pc last.
	/// </summary>
	internal static unsafe std.gu* cfy(std.lc* h, std.gu* _Dest, uint _Count)
	{
		return cth(_Dest, _Count, (std.pc*)h);
	}

	/// <summary>
	/// cfz and eoh return the address of offset 4, cga and eoi the address of offset 0, and cgb
	/// returns the header as std.mz, the type cgg and cgi pass on to cop and cyh.
	/// </summary>
	internal static unsafe MeshTools.MaterialInfo** cfz(std.ns* h)
	{
		return (MeshTools.MaterialInfo**)((IntPtr)h + 4);
	}

	internal static unsafe MeshTools.MaterialInfo** eoh(std.ns* h)
	{
		return (MeshTools.MaterialInfo**)((IntPtr)h + 4);
	}

	internal static unsafe MeshTools.MaterialInfo** cga(std.ns* h)
	{
		return (MeshTools.MaterialInfo**)h;
	}

	internal static unsafe MeshTools.MaterialInfo** eoi(std.ns* h)
	{
		return (MeshTools.MaterialInfo**)h;
	}

	internal static unsafe std.mz* cgb(std.ns* h)
	{
		return (std.mz*)h;
	}

	internal static unsafe void cgc(std.ns* h)
	{
	}

	internal static unsafe std.ns* cgd(std.ns* h)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		return h;
	}

	internal static unsafe void cge(std.my* h, MeshTools.MaterialInfo* _First, MeshTools.MaterialInfo* _Last)
	{
	}

	/// <summary>
	/// MaterialInfo entries are 76 bytes, and dey receives the TextureInfo that starts 4 bytes into
	/// each entry. A first word of 0x4000 with offset 4 at 0x4098 gives two dey calls.
	/// </summary>
	internal static unsafe void cgf(std.my* h)
	{
		MeshTools.MaterialInfo* begin = (MeshTools.MaterialInfo*)(*(int*)h);
		if (begin != null)
		{
			MeshTools.MaterialInfo* last = (MeshTools.MaterialInfo*)(*(int*)((IntPtr)h + 4));
			MeshTools.MaterialInfo* ptr;
			for (ptr = begin; ptr != last; ptr = (MeshTools.MaterialInfo*)((IntPtr)ptr + 76))
			{
				dey((MeshTools.TextureInfo*)((IntPtr)ptr + 4));
			}
			begin = (MeshTools.MaterialInfo*)(*(int*)h);
			DeallocateBytes(begin, (uint)((*(int*)((IntPtr)h + 8) - (int)begin) / 76 * 76));
			*(int*)h = 0;
			*(int*)((IntPtr)h + 4) = 0;
			*(int*)((IntPtr)h + 8) = 0;
		}
	}

	/// <summary>
	/// Works like cdn with 76-byte elements allocated through cop. 56512727 × 76 = 4294967252 fits
	/// in 32 bits and one more element would not, so larger counts reach com first. Capacity 3 sets
	/// the end 228 bytes past the start.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cgg(std.my* h, uint _Newcapacity)
	{
		*(int*)h = 0;
		*(int*)((IntPtr)h + 4) = 0;
		*(int*)((IntPtr)h + 8) = 0;
		bool result;
		if (_Newcapacity == 0U)
		{
			result = false;
		}
		else
		{
			if (_Newcapacity > 56512727U)
			{
				com();
			}
			MeshTools.MaterialInfo* ptr = cop((std.mz*)h, _Newcapacity);
			*(int*)h = (int)ptr;
			*(int*)((IntPtr)h + 4) = (int)ptr;
			*(int*)((IntPtr)h + 8) = (int)_Newcapacity * 76 + (int)ptr;
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Runs the same per-entry dey step as cgf over [_First, _Last), without freeing memory or
	/// changing the header.
	/// </summary>
	internal static unsafe void cgh(std.my* h, MeshTools.MaterialInfo* _First, MeshTools.MaterialInfo* _Last)
	{
		MeshTools.MaterialInfo* ptr = _First;
		if (_First != _Last)
		{
			MeshTools.MaterialInfo* ptr2;
			do
			{
				dey((MeshTools.TextureInfo*)((IntPtr)ptr + 4));
				ptr2 = (MeshTools.MaterialInfo*)((IntPtr)ptr + 76);
				ptr = ptr2;
			}
			while (ptr2 != _Last);
		}
	}

	/// <summary>
	/// Passes a default std.gd value to cyh, along with the destination, the count and the header
	/// cast to std.mz.
	/// </summary>
	internal static unsafe MeshTools.MaterialInfo* cgi(std.my* h, MeshTools.MaterialInfo* _Dest, uint _Count)
	{
		std.gd result = default(std.gd);
		return cyh(_Dest, _Count, (std.mz*)h, result);
	}

	/// <summary>
	/// Same offset 8 versus offset 4 test as cdb.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cgj(std.my* h)
	{
		int num;
		if (*(int*)((IntPtr)h + 8) == *(int*)((IntPtr)h + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	internal static unsafe std.nc* cgk(std.nt* h)
	{
		return (std.nc*)h;
	}

	/// <summary>
	/// For std.nb, cgl and eol return the address of offset 8, enj the address of offset 4 and cgm
	/// the address of offset 0. cgn returns the header typed as std.nu.
	/// </summary>
	internal static unsafe lm** cgl(std.nb* h)
	{
		return (lm**)((IntPtr)h + 8);
	}

	internal static unsafe lm** eol(std.nb* h)
	{
		return (lm**)((IntPtr)h + 8);
	}

	internal static unsafe lm** enj(std.nb* h)
	{
		return (lm**)((IntPtr)h + 4);
	}

	internal static unsafe lm** cgm(std.nb* h)
	{
		return (lm**)h;
	}

	internal static unsafe std.nu* cgn(std.nb* h)
	{
		return (std.nu*)h;
	}

	internal static unsafe void cgo(std.nb* h)
	{
	}

	internal static unsafe std.ne* cgp(std.nv* h)
	{
		return (std.ne*)h;
	}

	/// <summary>
	/// For std.nd, cgq and eop return the address of offset 8, enl the address of offset 4, and cgr
	/// returns the header typed as std.nw.
	/// </summary>
	internal static unsafe RenderTools.MeshRenderableShape*** cgq(std.nd* h)
	{
		return (RenderTools.MeshRenderableShape***)((IntPtr)h + 8);
	}

	internal static unsafe RenderTools.MeshRenderableShape*** eop(std.nd* h)
	{
		return (RenderTools.MeshRenderableShape***)((IntPtr)h + 8);
	}

	internal static unsafe RenderTools.MeshRenderableShape*** enl(std.nd* h)
	{
		return (RenderTools.MeshRenderableShape***)((IntPtr)h + 4);
	}

	internal static unsafe std.nw* cgr(std.nd* h)
	{
		return (std.nw*)h;
	}

	internal static unsafe void cgs(std.nd* h)
	{
	}

	internal static unsafe void cgt(std.lg* h, RenderTools.MeshRenderableShape** _First, RenderTools.MeshRenderableShape** _Last)
	{
	}

	/// <summary>
	/// Subtraction binds before the shift, so this is (end − first) / 4: the capacity in 4-byte
	/// entries, not the number in use. A 40-byte span gives 10.
	/// </summary>
	internal static unsafe uint cgu(std.lg* h)
	{
		return (uint)(*(int*)((IntPtr)h + 8) - *(int*)h >> 2);
	}

	/// <summary>
	/// Frees _Count × 4 bytes. _Count must be the capacity the block was sized for, such as cgu's
	/// result, so the release size matches the allocation.
	/// </summary>
	internal static unsafe void cgv(std.ne* h, RenderTools.MeshRenderableShape** _Ptr, uint _Count)
	{
		DeallocateBytes(_Ptr, _Count << 2);
	}

	internal static unsafe std.ng* cgw(std.nx* h)
	{
		return (std.ng*)h;
	}

	/// <summary>
	/// cgx and eos return the address of offset 8, and cgy and eot return the header typed as
	/// std.ny.
	/// </summary>
	internal static unsafe MeshTools.Geometry*** cgx(std.nf* h)
	{
		return (MeshTools.Geometry***)((IntPtr)h + 8);
	}

	internal static unsafe MeshTools.Geometry*** eos(std.nf* h)
	{
		return (MeshTools.Geometry***)((IntPtr)h + 8);
	}

	internal static unsafe std.ny* cgy(std.nf* h)
	{
		return (std.ny*)h;
	}

	internal static unsafe std.ny* eot(std.nf* h)
	{
		return (std.ny*)h;
	}

	internal static unsafe void cgz(std.nf* h)
	{
	}

	internal static unsafe void cha(std.lh* h, MeshTools.Geometry** _First, MeshTools.Geometry** _Last)
	{
	}

	/// <summary>
	/// Same capacity computation as cgu, for std.lh.
	/// </summary>
	internal static unsafe uint chb(std.lh* h)
	{
		return (uint)(*(int*)((IntPtr)h + 8) - *(int*)h >> 2);
	}

	/// <summary>
	/// Same release as cgv, for an array of Geometry pointers.
	/// </summary>
	internal static unsafe void chc(std.ng* h, MeshTools.Geometry** _Ptr, uint _Count)
	{
		DeallocateBytes(_Ptr, _Count << 2);
	}

	/// <summary>
	/// chd returns the address of offset 8, che the header typed as std.nz, and chf the header as
	/// std.lk, the type chj and chk take.
	/// </summary>
	internal static unsafe std.lj** chd(std.nh* h)
	{
		return (std.lj**)((IntPtr)h + 8);
	}

	internal static unsafe std.nz* che(std.nh* h)
	{
		return (std.nz*)h;
	}

	internal static unsafe std.lk* chf(std.nh* h)
	{
		return (std.lk*)h;
	}

	/// <summary>
	/// Capacity in 12-byte elements, taken from the end and first words; a 120-byte span gives 10.
	/// </summary>
	internal static unsafe uint chh(std.li* h)
	{
		return (uint)((*(int*)((IntPtr)h + 8) - *(int*)h) / 12);
	}

	/// <summary>
	/// Returns the same count limit that cdn checks. h is not read.
	/// </summary>
	internal static unsafe uint chi(std.li* h)
	{
		return 357913941U;
	}

	/// <summary>
	/// For counts above the limit, the product count × 12 would wrap, so the size is saturated to
	/// uint.MaxValue instead. Count 400 gives 4800 bytes through AllocateManuallyAligned, count 100
	/// gives 1200 bytes through new, and count 0 returns null.
	/// </summary>
	internal static unsafe std.lj* chj(std.lk* h, uint _Count)
	{
		uint num = _Count * 12U;
		if (357913941U < _Count)
		{
			num = uint.MaxValue;
		}
		void* ptr;
		// Requests of 4096 bytes or more go through AllocateManuallyAligned and smaller ones through new. The block is
		// later given back through DeallocateBytes with the same byte count, so both paths must stay matched
		// with that release.
		if (num >= 4096U)
		{
			ptr = AllocateManuallyAligned(num);
		}
		else if (num != 0U)
		{
			ptr = @new(num);
		}
		else
		{
			ptr = null;
		}
		return (std.lj*)ptr;
	}

	/// <summary>
	/// Frees count × 12 bytes without checking the limit, so _Count must equal the count originally
	/// given to chj.
	/// </summary>
	internal static unsafe void chk(std.lk* h, std.lj* _Ptr, uint _Count)
	{
		DeallocateBytes(_Ptr, _Count * 12U);
	}

	/// <summary>
	/// For std.ni, chl returns the address of offset 8, chm offset 4 and chn offset 0, and cho
	/// returns the header typed as std.oa.
	/// </summary>
	internal static unsafe FileFormats.C3MFTextureStreamDesc** chl(std.ni* h)
	{
		return (FileFormats.C3MFTextureStreamDesc**)((IntPtr)h + 8);
	}

	internal static unsafe FileFormats.C3MFTextureStreamDesc** chm(std.ni* h)
	{
		return (FileFormats.C3MFTextureStreamDesc**)((IntPtr)h + 4);
	}

	internal static unsafe FileFormats.C3MFTextureStreamDesc** chn(std.ni* h)
	{
		return (FileFormats.C3MFTextureStreamDesc**)h;
	}

	internal static unsafe std.oa* cho(std.ni* h)
	{
		return (std.oa*)h;
	}

	internal static unsafe void chp(std.ni* h)
	{
	}

	/// <summary>
	/// For std.nj, chq returns the address of offset 8 and ens offset 4. chr and epa return the
	/// header typed as std.ob, and chs typed as std.oc.
	/// </summary>
	internal static unsafe RenderTools.RenderableObject*** chq(std.nj* h)
	{
		return (RenderTools.RenderableObject***)((IntPtr)h + 8);
	}

	internal static unsafe RenderTools.RenderableObject*** ens(std.nj* h)
	{
		return (RenderTools.RenderableObject***)((IntPtr)h + 4);
	}

	internal static unsafe std.ob* chr(std.nj* h)
	{
		return (std.ob*)h;
	}

	internal static unsafe std.ob* epa(std.nj* h)
	{
		return (std.ob*)h;
	}

	internal static unsafe std.oc* chs(std.nj* h)
	{
		return (std.oc*)h;
	}

	internal static unsafe void cht(std.nj* h)
	{
	}

	/// <summary>
	/// Same capacity computation as cgu, for std.ll.
	/// </summary>
	internal static unsafe uint chv(std.ll* h)
	{
		return (uint)(*(int*)((IntPtr)h + 8) - *(int*)h >> 2);
	}

	/// <summary>
	/// Same 4-byte-entry release as cgv, for an array of lm pointers.
	/// </summary>
	internal static unsafe void chw(std.nc* h, lm* _Ptr, uint _Count)
	{
		DeallocateBytes(_Ptr, _Count << 2);
	}

	/// <summary>
	/// For std.nk, chx returns the address of offset 8 and enu offset 4. chy and epc return the
	/// header typed as std.od, and chz typed as std.oe, the type cid takes.
	/// </summary>
	internal static unsafe FileFormats.ObjectGeometry** chx(std.nk* h)
	{
		return (FileFormats.ObjectGeometry**)((IntPtr)h + 8);
	}

	internal static unsafe FileFormats.ObjectGeometry** enu(std.nk* h)
	{
		return (FileFormats.ObjectGeometry**)((IntPtr)h + 4);
	}

	internal static unsafe std.od* chy(std.nk* h)
	{
		return (std.od*)h;
	}

	internal static unsafe std.od* epc(std.nk* h)
	{
		return (std.od*)h;
	}

	internal static unsafe std.oe* chz(std.nk* h)
	{
		return (std.oe*)h;
	}

	internal static unsafe void cia(std.nk* h)
	{
	}

	/// <summary>
	/// Runs cec's per-element dcx step over [_First, _Last) in 96-byte steps. It frees nothing and
	/// leaves the header unchanged.
	/// </summary>
	internal static unsafe void cib(std.ln* h, FileFormats.ObjectGeometry* _First, FileFormats.ObjectGeometry* _Last)
	{
		FileFormats.ObjectGeometry* ptr = _First;
		if (_First != _Last)
		{
			FileFormats.ObjectGeometry* ptr2;
			do
			{
				dcx(ptr);
				ptr2 = (FileFormats.ObjectGeometry*)((IntPtr)ptr + 96);
				ptr = ptr2;
			}
			while (ptr2 != _Last);
		}
	}

	/// <summary>
	/// Capacity in 96-byte elements; a 288-byte span gives 3.
	/// </summary>
	internal static unsafe uint cic(std.ln* h)
	{
		return (uint)((*(int*)((IntPtr)h + 8) - *(int*)h) / 96);
	}

	/// <summary>
	/// Frees _Count × 96 bytes, so _Count must be the element capacity the block was allocated
	/// with.
	/// </summary>
	internal static unsafe void cid(std.oe* h, FileFormats.ObjectGeometry* _Ptr, uint _Count)
	{
		DeallocateBytes(_Ptr, _Count * 96U);
	}

	/// <summary>
	/// For std.nl, cie returns the address of offset 8 and enw offset 4, and cif and epe return the
	/// header typed as std.of.
	/// </summary>
	internal static unsafe std.ha** cie(std.nl* h)
	{
		return (std.ha**)((IntPtr)h + 8);
	}

	internal static unsafe std.ha** enw(std.nl* h)
	{
		return (std.ha**)((IntPtr)h + 4);
	}

	internal static unsafe std.of* cif(std.nl* h)
	{
		return (std.of*)h;
	}

	internal static unsafe std.of* epe(std.nl* h)
	{
		return (std.of*)h;
	}
}
